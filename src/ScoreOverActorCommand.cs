/*
 * Floats a score number over an actor. The caller sets scoreAmount, objectPosition,
 * displayAtPosition and multiplier. DisplayLabel then takes a label from PopUpTextModel, colours
 * it, places it and registers it as a Score entry. The label pops from scale 30, holds, and rises
 * 25 units. It is then removed from the model, hidden and handed back through AddPopUpLabel.
 */
using IoC;
using Command;
using UnityEngine;
using Models;

public class ScoreOverActorCommand : ICommand
{
    private const int SCALE = 30;
	
	[Inject]
	public PopUpTextModel model
	{
		private get;
		set;
	}

	[Inject]
	public LanguageModel languageModel
	{
		private get;
		set;
	}

	[Inject]
	public AtlasModel atlasModel
	{
		private get;
		set;
	}

	[Inject]
	public ScoreModel scoreModel
	{
		private get;
		set;
	}

	[Inject]
	public PowerUpModel powerUpModel
	{
		private get;
		set;
	}

	public int scoreAmount
	{
		private get;
		set;
	}
	
	public Vector3 objectPosition
	{
		private get;
		set;
	}
	
	public bool displayAtPosition
	{
		private get;
		set;
	}

	public bool multiplier
	{
		private get;
		set;
	}

	public void Execute()
	{
		DisplayLabel();
	}

	private void DisplayLabel()
	{
		InGamePopUpLabel temp = model.RemovePopUpLabelAt(0);

        float atlasPixelSize = atlasModel.GetPixelSize();

		PopUpTextColor popUpTextColor;

		int intScore = scoreModel.GetScoreEnumeratorValue(scoreAmount, multiplier);

		// Negative scores show red. Otherwise the text is green when the multiplier power-up is
		// not in use and white while it is.
		if(intScore < 0)
        {
			popUpTextColor = PopUpTextColor.Red;
		}
        else if(powerUpModel.multiplier == PowerUpInUse.NotInUse)
        {
			popUpTextColor = PopUpTextColor.Green;
		}
		else
        {
			popUpTextColor = PopUpTextColor.White;
		}

		// Unless displayAtPosition is set, the number sits 1.3 world units above the object before
		// being converted to screen space.
		float yOffset = displayAtPosition ? 0f : 1.3f;
		temp.SetPosition(objectPosition, yOffset, true);
		temp.SetActive(true);

        temp.SetFont(languageModel.numberFont);
        temp.SetScale(0.1f, atlasPixelSize);
		temp.SetTextPriority(PopUpTextPriority.Below);
		
		temp.SetColor(popUpTextColor);
		
		DisplayComboText(temp);

		temp.text = intScore.ToString();

		model.AddLabel(temp, PopUpTextType.Score);
	}

	private void DisplayComboText(InGamePopUpLabel inGamePopUpLabel)
	{
		GameObject panel = inGamePopUpLabel.label.gameObject;

		if(panel != null)
		{
			// The label ends at 35 divided by the pixel size, reached in 0.05 seconds. The second
			// tween to the same scale only holds it there for 0.2 seconds.
			float endTextScale = 35 / atlasModel.GetPixelSize();
			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);
			Vector3 endScale = new Vector3(endTextScale, endTextScale, endTextScale);
			
			panel.transform.localScale = startScale;
			
			TweenScale.Begin (panel, 0.05f, endScale).onFinished = delegate(UITweener tween) 
			{
				TweenScale.Begin (panel, 0.2f, endScale).onFinished = delegate(UITweener tween2) 
				{
					MoveComboTextPosition(panel, inGamePopUpLabel);
				};
			};
		}
	}
	
	private void MoveComboTextPosition(GameObject panel, InGamePopUpLabel inGamePopUpLabel)
	{
		Vector3 startScorePosition = panel.transform.localPosition;
		Vector3 endScorePosition = new Vector3(startScorePosition.x, startScorePosition.y + 25, startScorePosition.z);

		TweenPosition position = TweenPosition.Begin (panel, 0.6f, endScorePosition);
		position.method = UITweener.Method.EaseIn;

		position.onFinished = delegate(UITweener tweener) 
		{
			RemoveLabel(inGamePopUpLabel);
		};
	}
	
	private void RemoveLabel(InGamePopUpLabel inGamePopUpLabel)
	{
		// Removes this exact label rather than the oldest one, so overlapping scores each clear
		// their own entry.
		model.RemoveLabel(inGamePopUpLabel, PopUpTextType.Score);

		inGamePopUpLabel.SetActive(false);

		model.AddPopUpLabel(inGamePopUpLabel);
	}
}
