using UnityEngine;

/// <summary>
/// Lava bomb: touching it ends the run. With the destroy-bombs-and-shields power-up a touch breaks
/// it instead, and shots and explosions break it too; without the power-up they leave it alone.
/// </summary>
public class EnemyBomb : EnemyBase
{
    #region public variables
    public PowerUpModel powerUpModel { protected get; set; }
    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        if (!touched)
        {
            if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
            {
                Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.RockHammerHit);
                Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
                touched = true;
                base.ProjectileHit();
            }
            else
            {
                GameOver();
            }
        }
    }
    #endregion

    #region Hit
    public override void ProjectileHit()
    {
        if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        {
            base.ProjectileHit();
        }
    }
    #endregion

    #region GameOver
    void GameOver()
    {
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.LavaTouch);
        Messenger.Broadcast("REDUCE_SCORE_NEEDED_TO_END_AREA");
        Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.Bomb);
        DestroyActor();
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        // The rock effect marks a bomb broken by the power-up.
        if (!destroy && powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        {
            PlayEffect(EffectType.RockHitEffect, transform.position);
        }
        base.DestroyActor();
    }
    #endregion
}
