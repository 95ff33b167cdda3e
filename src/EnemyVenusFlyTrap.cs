/*
 * Moves a venus fly trap up and down forever between its start position and one unit below it,
 * using HOTween.
 */
using UnityEngine;
using Holoville.HOTween;

public class EnemyVenusFlyTrap : EnemyBase
{
    #region variables
    private Vector3 upPosition;
    private Vector3 downPosition;
    #endregion

    #region init
    public override void Init()
    {
        upPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
        downPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - 1 , transform.localPosition.z);
        MoveDown();
        base.Init();
    }
    #endregion

    #region Tween
    void MoveUp()
    {
        TweenParms tweenParms = new TweenParms()
        .Prop("localPosition", upPosition)
        .OnComplete(MoveDown);
        // Each 2-second tween's completion starts the opposite tween, so Init's MoveDown call
        // keeps the two alternating.
        HOTween.To(transform, 2, tweenParms);
    }

    void MoveDown()
    {
        TweenParms tweenParms = new TweenParms()
        .Prop("localPosition", downPosition)
        .OnComplete(MoveUp);
        HOTween.To(transform, 2, tweenParms);
    }
    #endregion
    
}
