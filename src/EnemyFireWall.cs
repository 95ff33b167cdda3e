using UnityEngine;

/// <summary>
/// A wall of fire turning in place at speed degrees per second. Touching it ends the run; shots
/// and explosions do not put it out.
/// </summary>
public class EnemyFireWall : EnemyBase
{
    #region variables
    private Transform _transform;
    #endregion

    #region public variables
    public float speed { private get; set; }
    public bool clockwise { private get; set; }
    #endregion

    #region init
    public override void Init()
    {
        _transform = transform;
        base.Init();
    }
    #endregion

    #region Update
    public void Update()
    {
        if (_transform != null)
        {
            float angle = speed * Time.deltaTime;
            _transform.Rotate(0, clockwise ? angle : -angle, 0);
        }
    }
    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        if (!touched)
        {
            touched = true;
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.LavaTouch);
            Messenger.Broadcast<GameOverReason>("GAME_OVER_HIT", GameOverReason.Bomb);
        }
    }
    #endregion

    #region Hit
    public override void ProjectileHit()
    {

    }
    #endregion
}
