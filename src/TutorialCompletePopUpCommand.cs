/*
 * Shows a three-step ready, set, go countdown when the tutorial ends. Execute hides every pop-up
 * label and waits 1.5 seconds. DisplayPopUp then takes a pooled label, styles it and sets the text
 * for the current count. DisplayComboText runs a three-stage scale tween, and its final callback
 * calls LoopOrDestroy, which returns the label to the pool, lowers the count and shows the next
 * step until the count reaches zero.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using IoC;
using Command;


public class TutorialCompletePopUpCommand : ICommand
{
	private const int SCALE = 40;
	private InGamePopUpLabel inGamePopUpLabel;
	/// <summary>
	/// Steps left to show, going 3, 2, 1; set in Execute and decremented after each step's tween
	/// finishes.
	/// </summary>
	private int count;
	
	[Inject]
	public PopUpTextModel popUpModel { private get; set; }

	[Inject]
	public ScreenModel screenModel { private get; set; }

	[Inject]
	public LanguageModel languageModel { private get; set; }

    [Inject]
    public AtlasModel atlasModel { private get; set; }
	
	
	public void Execute()
	{
		count = 3;
		HideAllOtherPopupText();
		Coroutiner.StartCoroutine(StartCountDown());
	}

	private IEnumerator StartCountDown()
	{
		yield return new WaitForSeconds(1.5f);
		DisplayPopUp();
	}
	
	private void DisplayPopUp()
	{
        if(count> 0)
        {
    		Vector3 position = new Vector3(Screen.width/2, -Screen.height/2, 0.0f);
    		float pixelSize = atlasModel.GetPixelSize();

    		// Takes the first label in the pool, which CreatePopUpLabelsCommand fills; the same
    		// label object is returned to the pool in LoopOrDestroy.
    		inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
    		inGamePopUpLabel.SetPosition(position, 0.0f, false);
    		inGamePopUpLabel.SetFont(languageModel.defaultFont);
    		inGamePopUpLabel.SetScale(0.1f, pixelSize);
    		inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
    		inGamePopUpLabel.SetColor(PopUpTextColor.Yellow);
    		popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.Tutorial);
    		inGamePopUpLabel.text = CountDownText(count);	
    		DisplayComboText(inGamePopUpLabel.label.gameObject);
        }
	}

    private void DisplayComboText(GameObject panel)
    {
        if(panel != null)
        {
    		// The target scale is 45 divided by the atlas pixel size; for example, a pixel size of
    		// 1.5 gives 30.
    		float scale = 45.0f / atlasModel.GetPixelSize();

    		Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);
    		Vector3 endScale = new Vector3(scale, scale, SCALE);		

    		Vector3 position = new Vector3(Screen.width/2, -Screen.height/2, 0.0f);
            inGamePopUpLabel.SetPosition(position, 0.0f, false);

    		panel.SetActive(true);
    		panel.transform.localScale = startScale;
    		// The label grows from 40 to the target in 0.1 s, holds for 1 s because the middle
    		// tween goes to the same target, then shrinks back to 40 in 0.1 s.
    		TweenScale.Begin(panel, 0.1f, endScale).onFinished = delegate(UITweener tween) 
    		{
    			TweenScale.Begin(panel, 1.0f, endScale).onFinished = delegate(UITweener tween2) 
    			{
    				TweenScale.Begin(panel, 0.1f, startScale).onFinished = delegate(UITweener tween3) 
    				{
                        LoopOrDestroy();
    				};
    			};
    		};
        }
    }
	
	private void LoopOrDestroy()
	{
        count--;

        // Drops the tutorial entry added in DisplayPopUp, then deactivates the label and returns
        // it to the pool for the next step.
        popUpModel.RemoveOldestLabel(PopUpTextType.Tutorial);
        inGamePopUpLabel.SetActive(false);
        popUpModel.AddPopUpLabel(inGamePopUpLabel);

        DisplayPopUp();
	}
	
	private string CountDownText(int count)
	{
		switch(count)
		{
			case 3:
			    return Localization.instance.Get("tutorialEndCountDownReady");
			case 2:
			    return Localization.instance.Get("tutorialEndCountDownSet");
			case 1:
				return Localization.instance.Get("tutorialEndCountDownGo");
		}
		
		// Counts outside 1 to 3 give null; DisplayPopUp only calls this with count above zero, and
		// count starts at 3 and only goes down.
		return null;
	}

	private void HideAllOtherPopupText()
	{
		// Every PopUpTextType is visited, so labels of all kinds are hidden before the countdown
		// appears.
		System.Array popUpTextTypes = System.Enum.GetValues(typeof(PopUpTextType));
		foreach(PopUpTextType type in popUpTextTypes)
		{
			List<InGamePopUpLabel> labelList = popUpModel.GetPopUpTextTypes(type);
			for(int i = 0; i < labelList.Count; i++)
			{
				labelList[i].SetActive(false);
			}
		}
	}
}
