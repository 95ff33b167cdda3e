/*
 * Only in a daily challenge area, broadcasts a two-point finger pointer swipe from (-3, 0, -2) to
 * the origin together with 1f. In any other area it does nothing.
 */
using UnityEngine;
using Command;
using IoC;

public class DailyChallengeFingerPointerCommand : ICommand
{
    public DailyChallengeFingerPointerCommand ()
    {
    }

    [ Inject ]
    public DailyRewardModel dailyRewardModel { private get; set;}

    [ Inject ]
    public AreaModel areaModel { private get; set;}

    public void Execute ()
    {
        if (areaModel.dailyChallengeArea) {
            Vector3 startPoint = new Vector3 (-3f, 0, -2f);
            Vector3 endPoint = Vector3.zero;
            Vector3[] path = new Vector3[] { startPoint, endPoint };
            Messenger.Broadcast<Vector3[], float> ("FINGER_POINTER_SWIPE", path, 1f);
        }
    }
}
