/*
 * Runs a spiked block that circles a given transform at a difficulty-based speed while spinning
 * about its own X axis. Init places it on a circle of the given radius and picks the orbit
 * direction, and Update then moves it every frame. Touching it plays a spike effect and sound and
 * always destroys it. Score is added only when the bomb-and-shield power-up is not in use.
 * Projectile hits do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyTotemBlockSpiked : EnemyBase
{

    #region variables, properties and fields

    private float rotationSpeed = 100;
    private float speed;
    private Vector3 direction;
    private Vector3 orbitPosition;
    private Transform _transform;

    public DifficultyModel difficultyModel { private get; set; }
    public PowerUpModel powerUpModel { protected get; set; }
    public Transform orbitTransform { private get; set; }
    public float radius { private get; set; }
    public bool clockwise { private get; set; }
    public List<int> speedList;

    #endregion

    #region init

    public override void Init()
    {
        var _orbitPosition = orbitTransform.position;
        // This fixed centre at height 1.5 is used only for placement; Update orbits around the
        // live orbitTransform position.
        orbitPosition = new Vector3(_orbitPosition.x, 1.5f, _orbitPosition.z);
        _transform = transform;
        addToTileGrid = false;
        speed = WorkOutSpeed.GetSpeed(speedList, difficultyModel.difficulty);
        base.Init();
        direction = clockwise ? Vector3.up : Vector3.down;
        // Projects the current position onto the circle. For example, a block at (3,1.5,0) with
        // centre (0,1.5,0) and radius 2 ends at (2,1.5,0). A block exactly on the centre
        // normalises to a zero vector and stays at the centre.
        _transform.position = (_transform.position - orbitPosition).normalized * radius + orbitPosition;
        _transform.localEulerAngles = new Vector3(270, 90, 0);
        // This overrides the field's starting value of 100, so the self-spin runs at 300 degrees
        // per second.
        rotationSpeed = 300f;
    }

    #endregion

    #region Update
    public void Update()
    {
        // _transform is set only in Init, so the block does not move before then.
        if (_transform != null)
        {
            // speed is in degrees per second about the world up or down axis through the orbit
            // centre; clockwise picks the axis.
            _transform.RotateAround(orbitTransform.position, direction, speed * Time.deltaTime);
            var rotateXAmount = rotationSpeed*Time.deltaTime;
            var xRotation = new Vector3(rotateXAmount, 0, 0);
            _transform.Rotate(xRotation);
        }
    }
    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        PlayEffect(EffectType.TikiTotemSpikeHit, transform.position);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.ExplodingBarrel);
        if (powerUpModel.destoryBombsAndShields == PowerUpInUse.InUse)
        {
            // With the power-up the block is destroyed without score and with the hammer sound and
            // slash animation instead.
            PlayerDestroyedActor();
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.RockHammerHit);
            Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION", PlayerAnimation.GameSlash);
        }
        else
        {
            AddScore();
            PlayerDestroyedActor();
        }
    }
    #endregion

    #region ProjectileHit
    public override void ProjectileHit()
    {
         
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        // Once destroy is set, later calls are ignored, so the orbit reference and base teardown
        // run only once.
        if (!destroy)
        {
            orbitTransform = null;
            base.DestroyActor();
        }
    }
    #endregion
}
