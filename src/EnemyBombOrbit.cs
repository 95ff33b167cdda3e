using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A bomb that circles orbitTransform at radius, clockwise or not, at a speed set by difficulty,
/// spinning about the axis bombRotation names. In the tutorial a touch only warns.
/// </summary>
public class EnemyBombOrbit : EnemyBomb
{
    #region variables
    /// <summary>
    /// Degrees per second of the bomb's own spin.
    /// </summary>
    private const float ROTATION_SPEED = 300f;
    private float speed;
    private Vector3 direction;
    private Vector3 rotationAxis;
    private Transform _transform;
    #endregion

    #region public variables
    public TutorialModel tutorialModel { private get; set; }
    public DifficultyModel difficultyModel { private get; set; }
    public Transform orbitTransform { private get; set; }
    public float radius { private get; set; }
    public bool clockwise { private get; set; }
    public BombRotation bombRotation { private get; set; }
    /// <summary>
    /// Orbit speed in degrees per second for each difficulty.
    /// </summary>
    public List<int> speedList;
    #endregion

    #region init
    public override void Init()
    {
        _transform = transform;
        // Orbiting bombs move every frame, so they are kept off the tile grid.
        addToTileGrid = false;
        speed = WorkOutSpeed.GetSpeed(speedList, difficultyModel.difficulty);
        direction = clockwise ? Vector3.up : Vector3.down;
        rotationAxis = RotationAxis();
        base.Init();
        // Snaps the bomb onto the circle of the given radius around the orbit centre.
        _transform.position = (_transform.position - orbitTransform.position).normalized * radius + orbitTransform.position;
    }

    Vector3 RotationAxis()
    {
        switch (bombRotation)
        {
            case BombRotation.zpos:
                return Vector3.forward;
            case BombRotation.backPoz:
                return Vector3.back;
            default:
                return Vector3.up;
        }
    }
    #endregion

    #region Update
    public void Update()
    {
        // Update may run before Init has cached the transform.
        if (_transform != null)
        {
            _transform.RotateAround(orbitTransform.position, direction, speed * Time.deltaTime);
            _transform.Rotate(rotationAxis * (ROTATION_SPEED * Time.deltaTime));
        }
    }
    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        if (!touched && tutorialModel.playTutorial && powerUpModel.destoryBombsAndShields == PowerUpInUse.NotInUse)
        {
            Messenger.Broadcast("TUTORIAL_STEP_TEN_LAVA_BOMB");
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.LavaTouch);
            PlayEffect(EffectType.EnemyHit, transform.position);
        }
        else
        {
            base.Touched(hitPoint);
        }
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        if (!destroy)
        {
            orbitTransform = null;
        }
        base.DestroyActor();
    }
    #endregion
}
