/*
 * Shows a combo reward. It plays a firework effect at the current area's depth and shows a yellow
 * label that pops in at the screen centre, rises, and is then hidden. The caller sets comboAmount
 * before Execute. ComboText turns that amount into a localized rating plus a bonus taken from
 * ComboModel and ScoreModel. The label comes from PopUpTextModel and is registered there as a
 * Combo entry, and tween callbacks chain the grow, rise and removal steps.
 */
using IoC;
using Command;
using UnityEngine;
using Models;
using System.Collections;
	
public class ComboPopUpCommand : ICommand
{
    private const int SCALE = 40;
	/// <summary>
	/// Cached on the command instance. Only the first DisplayCombo on an instance takes a label
	/// from the model and styles it; later runs on the same instance reuse it.
	/// </summary>
	private InGamePopUpLabel inGamePopUpLabel;

    public ComboPopUpCommand()
	{
	}

	[Inject]
	public PopUpTextModel popUpModel
	{
		private get;
		set;
	}

	[Inject]
	public ScreenModel screenModel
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
	public ComboModel comboModel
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
	public IGenerateAreaModel generateAreaModel
	{
		private get;
		set;
	}
	
	public int comboAmount
	{
		private get;
		set;
	}

	public void Execute()
	{
		DisplayCombo();
	}
	
	private void DisplayCombo()
	{
		DisplayComboFireWork();

		float atlasPixelSize = atlasModel.GetPixelSize();

		// Integer halves of the screen size, so a 1280x720 screen gives (640, -360). The y value
		// is negative, matching the top-down convention that InGamePopUpLabel.SetPosition produces
		// for 3D positions.
		Vector3 screenPosition = new Vector3(Screen.width / 2, -Screen.height / 2, 0);

		if(inGamePopUpLabel == null)
		{
			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
	
			inGamePopUpLabel.SetPosition(screenPosition);
			inGamePopUpLabel.SetFont(languageModel.defaultFont);
			inGamePopUpLabel.SetScale(0.1f, atlasPixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Above);
			inGamePopUpLabel.SetColor(PopUpTextColor.Yellow);
		}

		inGamePopUpLabel.text = ComboText();

		DisplayComboText(inGamePopUpLabel.label.gameObject);

		popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.Combo);
	}

	private void DisplayComboText(GameObject panel)
	{
		if(panel != null)
		{
			// The pixel size divides the target, so a pixel size of 1 ends at 45 and a pixel size
			// of 2 at 22.5. The label starts at SCALE (40) and reaches that target in 0.05
			// seconds.
			float endTextScale = 45 / atlasModel.GetPixelSize();
			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);
			Vector3 endScale = new Vector3(endTextScale, endTextScale, endTextScale);
			Vector3 startPosition = new Vector3(Screen.width / 2, -Screen.height / 2, 0);

			panel.SetActive(true);
			panel.transform.localScale = startScale;
			inGamePopUpLabel.SetPosition(startPosition);

			TweenScale.Begin (panel, 0.05f, endScale).onFinished = delegate(UITweener tween) 
			{
				Coroutiner.StartCoroutine(MoveComboTextPosition(panel));
			};
		}
	}

	private IEnumerator MoveComboTextPosition(GameObject panel)
	{
		// Holds the popped label for 0.2 seconds, then eases it 50 units up over 0.3 seconds
		// before Destroy runs.
		yield return new WaitForSeconds(0.2f);

		Vector3 endTextPosition = new Vector3(Screen.width / 2, -Screen.height / 2 + 50, 0);

		TweenPosition position = TweenPosition.Begin (panel, 0.3f, endTextPosition);
		position.method = UITweener.Method.EaseIn;

		position.onFinished = delegate(UITweener tweener) 
		{
			Destroy();
		};
	}

	private void CompleteAnimation()
	{
		Destroy();
	}
	
	private void DisplayComboFireWork()
	{
		// One unit less than the current area's z; this position is broadcast with PLAY_EFFECT.
		float zLane = generateAreaModel.currentArea.transform.position.z - 1.0f;		
		Vector3 zLanePosition = new Vector3(0, 0, zLane);

		Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.ComboFirework, zLanePosition);
	}

	private string ComboText()
	{
		int intScore = comboModel.GetComboScore(comboAmount);
		intScore = scoreModel.GetScoreEnumeratorValue(intScore, true);

		// Only amounts 2 to 6 have a rating. Any other amount returns null, which leaves the label
		// text null.
		switch(comboAmount)
		{
			case 2:
				return Localization.instance.Get("comboTextOk") + " +" + intScore;

			case 3:
				return Localization.instance.Get("comboTextGood") + " +" + intScore;

			case 4:
				return Localization.instance.Get("comboTextGreat") + " +" + intScore;

			case 5:
				return Localization.instance.Get("comboTextAwesome") + " +" + intScore;

			case 6:
				return Localization.instance.Get("comboTextPerfect") + " +" + intScore;
		}

		return null;
	}

	private void Destroy()
	{
		popUpModel.RemoveOldestLabel(PopUpTextType.Combo);
		
		inGamePopUpLabel.SetActive(false);
	}
}
