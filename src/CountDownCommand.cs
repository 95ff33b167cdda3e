/*
 * Runs the resume countdown. It hides every pop-up label, waits for two end-of-frame yields, then
 * shows three, two, one and go in turn, and finally broadcasts RESUME_GAME. The count field drives
 * the loop: DisplayPopUp shows the text for the current count, and the chained scale tweens in
 * DisplayComboText pop it in, hold it for speed seconds and shrink it. LoopOrDestroy then
 * decrements count, returns the label to the model and calls DisplayPopUp again. The caller sets
 * speed and height before Execute.
 */
using IoC;
using Command;
using UnityEngine;
using Models;
using System;
using System.Collections;

public class CountDownCommand : ICommand
{
    private const int START_SCALE = 30;
    private const int END_SCALE = 45;

	private InGamePopUpLabel inGamePopUpLabel;
	private int count;
	
	public CountDownCommand(){}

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

	public float speed 
	{
		private get; set;
	}
	
	public float height
	{
		private get; set;
	}
	
	public void Execute()
	{
		// Counts 4, 3, 2 and 1 map to the four texts; reaching 0 resumes the game instead.
		count = 4;
		
		HideAllOtherPopupText();
		
		Coroutiner.StartCoroutine(StartCountDown());
	}
	
	private IEnumerator StartCountDown()
	{
		yield return new WaitForEndOfFrame();

		// The second coroutine adds another end-of-frame wait, so the first number appears two
		// frames after Execute.
		Coroutiner.StartCoroutine(SecondFrame());
	}

	private IEnumerator SecondFrame()
	{
		yield return new WaitForEndOfFrame();

		DisplayPopUp();
	}

	private void DisplayPopUp()
    {
		if(count > 0)
		{
			Vector3 startPosition = new Vector3(Screen.width / 2, height, 0);

			float atlasPixelSize = atlasModel.GetPixelSize();

			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
	
			inGamePopUpLabel.SetPosition(startPosition);
			// The number font is set on every step before the text, so step 1 can switch to the
			// default font inside CountDownText without being overwritten.
			inGamePopUpLabel.SetFont(languageModel.numberFont);
			inGamePopUpLabel.SetScale(0.1f, atlasPixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
			inGamePopUpLabel.SetColor(PopUpTextColor.White);

			popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.CountDown);

			inGamePopUpLabel.text = CountDownText(count);

			DisplayComboText(inGamePopUpLabel.label.gameObject);
		}
		else
		{
			Messenger.Broadcast("RESUME_GAME");
		}
	}

	private void DisplayComboText(GameObject panel)
	{
		if(panel != null)
		{
			float endTextScale = END_SCALE / atlasModel.GetPixelSize();
			Vector3 startScale = new Vector3(START_SCALE, START_SCALE, START_SCALE);
			Vector3 endScale = new Vector3(endTextScale, endTextScale, endTextScale);

			Vector3 startPosition = new Vector3(Screen.width / 2, height, 0);

			inGamePopUpLabel.SetPosition(startPosition);
			panel.SetActive(true);
			panel.transform.localScale = startScale;

			TweenScale.Begin (panel, 0.1f, endScale).onFinished = delegate(UITweener tween) 
			{
				// Tweening to the same scale changes nothing visibly; it only holds the number on
				// screen for speed seconds.
				TweenScale.Begin (panel, speed, endScale).onFinished = delegate(UITweener tween2) 
				{
					TweenScale.Begin (panel, 0.1f, startScale).onFinished = delegate(UITweener tween3) 
					{
						LoopOrDestroy();
					};
				};
			};
		}
	}
	
	private void LoopOrDestroy()
	{
		count -= 1;

		// Drops the oldest CountDown entry, hides the label and hands it back to the model before
		// the next step takes a label again.
		popUpModel.RemoveOldestLabel (PopUpTextType.CountDown);

		inGamePopUpLabel.SetActive(false);

		popUpModel.AddPopUpLabel(inGamePopUpLabel);

		DisplayPopUp();
	}

	private string CountDownText(int count)
	{
		switch(count)
		{
			case 4:	return Localization.instance.Get("countDownThree");
			case 3:	return Localization.instance.Get("countDownTwo");
			case 2:	return Localization.instance.Get("countDownOne");
	
			case 1:
				inGamePopUpLabel.SetFont(languageModel.defaultFont);
				return Localization.instance.Get("countDownGo");
		}

		return null;
	}
	
	private void HideAllOtherPopupText()
	{
		var popUpTextTypes = Enum.GetValues(typeof(PopUpTextType));
		// Labels of every PopUpTextType are hidden but stay registered in the model.
		foreach(PopUpTextType popUpTextType in popUpTextTypes)
		{
			var inGamePopUps = popUpModel.GetPopUpTextTypes(popUpTextType);
			for (int i = 0; i < inGamePopUps.Count; i++)
			{
				inGamePopUps[i].SetActive(false);
			}
		}
	}
}
