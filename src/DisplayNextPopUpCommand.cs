/*
 * Shows queued pop-ups one at a time. Each one is taken off PopUpQueueModel, scaled from 0.9 to
 * full size, held for its length, sprung back and hidden. Its callback then runs and the next
 * pop-up is shown. queueComplete means nothing is showing, and displaying guards the close steps.
 * A CLOSE_POP_UP message ends the current pop-up early through the same spring-back path.
 */
using UnityEngine;

using IoC;
using Command;
using Models;

public class DisplayNextPopUpCommand : ICommand
{
	
	private bool queueComplete = true;
	
	private PopUpData popUpData;
	
	private bool displaying;
	
	private TweenScale firstTweenScale;
	
	private TweenScale secondTweenScale;
	
	public DisplayNextPopUpCommand()
	{
		Messenger.AddListener("CLOSE_POP_UP", SpringBackPopUp);
	}
	
	[Inject]
	public PopUpQueueModel popUpQueueModel
	{
		private get;
		set;
	}  

	public void Execute()
	{
		// A forceOverride pop-up cuts the current one short. Otherwise Execute only starts the
		// chain when idle; a busy chain picks up new entries itself when the current pop-up ends.
		if(popUpQueueModel.GetNextPopUp().forceOverride && !queueComplete)
		{
			RemovePopUpDisplayNext();
		}
		else if(queueComplete)
		{
			DisplayPopUp();
		}
	}

	private void DisplayPopUp()
	{
		popUpData = popUpQueueModel.GetNextPopUp();

		// A null popUp marks an empty queue, which ends the chain and sets it idle.
		if(popUpData.popUp != null)
		{
			queueComplete = false;
			
			displaying = true;
			
			popUpQueueModel.RemovePopUp(popUpData);

			GameObject popUp = popUpData.popUp;

			popUp.SetActive(true);
			popUp.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
			
			if(popUpData.audioType != AudioType.None)
			{
				Messenger.Broadcast<AudioType>("PLAY_AUDIO", popUpData.audioType);
			}
			
			firstTweenScale = TweenScale.Begin(popUp, 0.1f, Vector3.one);
			firstTweenScale.onFinished = delegate(UITweener tween)
			{
				// Tweening to the same scale acts only as a timer of popUpData.length seconds.
				secondTweenScale = TweenScale.Begin(popUp, popUpData.length, Vector3.one);
				secondTweenScale.onFinished = delegate(UITweener tween2)
				{
					SpringBackPopUp();
				};
			};
		}
		else
		{
			queueComplete = true;
		}
	}

	private void SpringBackPopUp()
	{
		if(displaying)
		{
			GameObject popUp = popUpData.popUp;

			TweenScale.Begin(popUp, 0.1f, new Vector3(0.9f, 0.9f, 1.0f)).onFinished = delegate(UITweener tween) 
			{
				RemovePopUpDisplayNext();
			};
		}
	}
	
	private void RemovePopUpDisplayNext()
	{
		if(displaying)
		{
			GameObject popUp = popUpData.popUp;
			popUp.SetActive(false);

			if(popUpData.callback != null)
			{
				popUpData.callback();
			}

			if(firstTweenScale != null)
			{
				firstTweenScale.Reset();
			}

			if(secondTweenScale != null)
			{
				secondTweenScale.Reset();
			}

			displaying = false;

			DisplayPopUp();
		}
	}
}
