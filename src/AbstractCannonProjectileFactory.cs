/*
 * Places a pooled enemy projectile at an enemy's position and slides it a short way along z over
 * 0.2 seconds with HOTween. Only when that slide completes does it play the firing sound and smoke
 * and call the projectile's Init. Subclasses can override StartPositionProjectile and
 * EndPositionProjectile to move where the slide begins and ends.
 */
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;

public abstract class AbstractCannonProjectileFactory
{
    protected AbstractCannonProjectileFactory()
    {
    }

    /// <summary>
    /// Default launch point keeps x and y and lowers z by 0.4; for example an enemy at (1, 2, 5)
    /// gives (1, 2, 4.6).
    /// </summary>
    protected virtual Vector3 EndPositionProjectile(Vector3 position)
    {
        float y = position.y;
        float z = position.z - 0.4f;
        return new Vector3(position.x, y, z);
    }

    /// <summary>
    /// Runs from the tween's completion callback; if the projectile was marked destroyed during the
    /// slide, it gets no sound, smoke or Init.
    /// </summary>
    private void ProjectileDelay(EnemyProjectileBase coconutProjectile, Vector3 position)
    {
        if (!coconutProjectile.destroyed)
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CannonBossCannonFire);
            Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", EffectType.CannonSmoke, position);
            coconutProjectile.Init();
        }
    }

    protected void SetUpProjectile(EnemyProjectileBase enemyProjectile, GameObject projectile, string objectPoolName, EnemyProjectileType enemyProjectileType, Vector3 enemyPosition)
    {
        Vector3 spawnPosition = this.StartPositionProjectile(enemyPosition);
        Vector3 launchPosition = this.EndPositionProjectile(enemyPosition);
        projectile.transform.localPosition = spawnPosition;
        enemyProjectile.rotateX = true;
        // startPosition is the launch point, not the spawn point. The projectile classes here
        // place themselves at startPosition in Init, and rebound shots fly back to it.
        enemyProjectile.startPosition = launchPosition;
        enemyProjectile.objectPoolName = objectPoolName;
        // Cleared before the tween starts, so the check in ProjectileDelay passes unless something
        // destroys the projectile during the 0.2 s slide.
        enemyProjectile.destroyed = false;
        TweenParms parms = new TweenParms().Prop("localPosition", launchPosition).OnComplete(delegate () {
            ProjectileDelay(enemyProjectile, projectile.transform.position);
        });
        HOTween.To(projectile.transform, 0.2f, parms);
    }

    protected virtual Vector3 StartPositionProjectile(Vector3 position)
    {
        float y = position.y;
        float z = position.z;
        return new Vector3(position.x, y, z);
    }
}
