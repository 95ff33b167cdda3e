/*
 * Runs an enemy that blinks in and out on a repeating timer and can only be touched or hit while
 * shown. Enable starts the Disappear coroutine. Disappear waits a random delay, flips the visible
 * flag along with this component's enabled flag and both renderers, and plays a puff effect and
 * sound. It then broadcasts REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW with this object and starts
 * itself again. Touched and ProjectileHit both check visible before passing the call to the base
 * class.
 */
using UnityEngine;
using System.Collections;

public class EnemyProjectileMage : EnemyProjectile
{

    #region variables
    private bool visible;
    #endregion
    
    #region public variables
    public float changeStateSpeed { private get; set; }
    public GameObject enemy;
    public GameObject shadow;
    #endregion

    #region init
    public override void Init()
    {
        enemy.renderer.enabled = true;
        shadow.renderer.enabled = true;
        enabled = true;
        visible = true;
        base.Init();
    }
    #endregion

    #region Enable
    public override void Enable()
    {
        StartCoroutine(Disappear());
        base.Enable();
    }
    #endregion

    #region Disappear
    IEnumerator Disappear()
    {
        // Random.Range with floats includes both ends, so the wait lies between changeStateSpeed
        // and one second more; for example, 2 gives a delay of 2 to 3 seconds.
        var random = UnityEngine.Random.Range(changeStateSpeed, changeStateSpeed+1);
        yield return new WaitForSeconds(random);
        // Once touched, the state stops flipping, but the loop below still reschedules itself each
        // time.
        if (!touched)
        {
            enabled = !visible;
            enemy.renderer.enabled = !visible;
            shadow.renderer.enabled = !visible;
            visible = !visible;
            spinEffectPosition = new Vector3(0, 0, 0);
            
            // When hiding, the effect plays before the broadcast; when reappearing, it plays after
            // it. Each effect therefore uses the transform position on its own side of the
            // broadcast.
            if (!visible)
            {
                PlayEffect();
            }
            
            Messenger.Broadcast<GameObject>("REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW", gameObject);
            
            if (visible)
            {
                PlayEffect();
            }
        }
        StartCoroutine(Disappear());
    }
    #endregion

    #region PlayEffect
    void PlayEffect()
    {
        var position = new Vector3(transform.position.x,transform.position.y+0.1f,transform.position.z);
        PlayEffect(EffectType.EnemyMageChangePosition, position);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.WitchDoctorDisappear);
    }
    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        if (visible)
        {
            base.Touched(hitPoint);
        }
    }
    #endregion

    #region Hit
    public override void ProjectileHit()
    {
        if (visible)
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
            base.ProjectileHit();
        }
    }
    #endregion
}
