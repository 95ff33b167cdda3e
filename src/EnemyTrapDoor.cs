/*
 * Runs a trapdoor that keeps opening and closing two door halves on its own timer. A full open
 * raises an actor from below: a baboon outside siege areas, or a random pick from siegeList inside
 * one. A half open throws a projectile. Actors are requested by broadcasting CREATE_ACTOR and are
 * picked up from the ACTOR_ADDED reply whose ActorData matches the request. Enable starts
 * StartChangeState, which picks the next state after a random delay. Update animates the doors and
 * the actor, and when the doors finish, DoorRotateComplete starts the next cycle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EnemyTrapDoor : EnemyProjectile
{
    #region variables
    /// <summary>
    /// Door angles are in degrees: fully open for showing an actor, half open for throwing a
    /// projectile.
    /// </summary>
    private const int DOOR_ANGLE = 100;
    private const int DOOR_HALF_OPEN_ANGLE = 45;
    /// <summary>
    /// Local height at which an actor waits hidden under the trapdoor.
    /// </summary>
    private const float Y_POS_BELOW = -2;
    /// <summary>
    /// The doors turn this many whole degrees per frame, so their speed depends on frame rate.
    /// </summary>
    private const int MOVEMENT_SPEED = 7;
    /// <summary>
    /// Scales elapsed time into the actor's lerp factor; see Update.
    /// </summary>
    private const int MOVE_ACTOR_SEED = 400;
    private const float DISTANCE = 0.1f;
    private bool visible;
    private bool doorHalfOpen;
    private bool doorFullOpen;
    private bool alive;
    private float changeStateSpeed;
    private Vector3 startPosition;
    private Transform trapDoorActorTransform;
    private Transform doorLeftTransform;
    private Transform doorRightTransform;
    private bool rotateDoors;
    private int doorsCurrentYpos;
    private int doorsMoveToYpos;
    private bool rotateDoorsFromHalf;
    private bool rotateDoorsFromFull;
    private bool moveActor;
    private Vector3 actorCurrentPos;
    private Vector3 actorMoveToPos;
    private float startTime;
    #endregion
   
    #region public variables

    public GameObject doorLeft;
    public GameObject doorRight;
    public IActor trapDoorActor { private get; set; }
    public ActorData actorData { private get; set; }
    public TutorialModel tutorialModel { private get; set; }
    public bool siegeArea { private get; set; }
    public List<ActorType> siegeList { private get; set; }
    public List<float> speedList;
    public DifficultyModel difficultyModel { private get; set; }
    public PowerUpModel powerUpModel { private get; set; }
    #endregion
    
    #region init
    public override void Init()
    {
        // The spawn point keeps the trapdoor's local x and z but sits below it at Y_POS_BELOW.
        startPosition = new Vector3(transform.localPosition.x, Y_POS_BELOW, transform.localPosition.z);
        alive = true;
        visible = false;
        rotateDoorsFromHalf = false;
        rotateDoorsFromFull = false;
        rotateDoors = false;
        moveActor = false;
        doorsCurrentYpos = 0;
        doorsMoveToYpos = 0;
        startTime = Time.time;
        if (!siegeArea)
        {
            // Outside siege areas a baboon is requested up front so it is waiting under the doors.
            CreateActor(ActorType.Baboon, transform.parent, startPosition);
        }
        doorLeftTransform = doorLeft.transform;
        doorRightTransform = doorRight.transform;
        base.Init();
        // changeStateSpeed is read after base.Init and is used as the base delay between state
        // changes.
        changeStateSpeed = WorkOutSpeed.GetSpeed(speedList, difficultyModel.difficulty); 
    }
    #endregion

    #region Create an actor on the trapdoor at start
    void CreateRandomEnemy()
    {
        // The int overload of Random.Range excludes the upper bound, so every index of siegeList
        // can be picked. A None entry means the trapdoor opens empty this time.
        var ran = Random.Range(0, siegeList.Count);
        var actorType = siegeList[ran];
        if (actorType != ActorType.None)
        {
            CreateActor(actorType, transform.parent, startPosition);
        }
    }
    #endregion

    #region Create Actor
    void CreateActor(ActorType actorType, Transform parent, Vector3 position)
    {
        // A fresh ActorData per request lets TrapDoorActorCreated accept only the reply for this
        // exact request, by reference.
        actorData = new ActorData();
        actorData.actorType = actorType;
        actorData.parent = parent;
        actorData.position = position;
        // Cannons throw boulders; every other actor type gets orbs.
        actorData.projectile = actorType == ActorType.Cannon ? EnemyProjectileType.Boulder : EnemyProjectileType.Orb;
        // The listener is added before the broadcast, so even a reply sent during the broadcast
        // itself is caught.
        Messenger.AddListener<IActor, ActorData>("ACTOR_ADDED", TrapDoorActorCreated);
        if (siegeArea)
        {
            Messenger.AddListener<GameObject>("ACTOR_OBJECT_DESTROYED", ActorDestroyed);
        }
        Messenger.Broadcast<ActorData>("CREATE_ACTOR", actorData);
    }

    void TrapDoorActorCreated(IActor createdActor, ActorData createdActorData)
    {
        // ACTOR_ADDED is shared by all creators, so replies for other requests are ignored. The
        // listener is removed only once this request's reply arrives.
        if (createdActorData == actorData)
        {
            Messenger.RemoveListener<IActor, ActorData>("ACTOR_ADDED", TrapDoorActorCreated);
            SetUpTrapDoorActor(createdActor);
        }
    }

    void SetUpTrapDoorActor(IActor createdActor)
    {
        trapDoorActor = createdActor;
        trapDoorActorTransform = trapDoorActor.GameObject.transform;
        // The actor may not fire until it has been raised; EnemyStateChangeComplete turns firing
        // on after the move.
        trapDoorActor.canFire = false;
        trapDoorActor.trapdoor = true;
        trapDoorActor.playDestroyEffect = false;
        trapDoorActor.Enable();
    }
    #endregion

    #region ActorDestroyed
    void ActorDestroyed(GameObject actorObject)
    {
        // Only unsubscribes when this trapdoor's actor is the one destroyed; trapDoorActor itself
        // is not cleared here.
        if (trapDoorActor != null && trapDoorActor.GameObject == actorObject)
        {
            Messenger.RemoveListener<GameObject>("ACTOR_OBJECT_DESTROYED", ActorDestroyed);
        }
    }
    #endregion

    #region Enable
    public override void Enable()
    {
        // Stops listening for the end-area event, then starts the open/close cycle.
        RemoveEndAreaListener();
        StartCoroutine(StartChangeState());
    }
    #endregion

    #region Change States
    IEnumerator StartChangeState()
    {
        if (alive)
        {
            float random;
            if (siegeArea)
            {
                // In siege areas the delay can be anywhere from 0 to changeStateSpeed + 1, so a
                // state change may follow almost immediately.
                random = Random.Range(0, changeStateSpeed + 1);
            }
            else
            {
                // For example, changeStateSpeed 2 gives 2 to 3 seconds here, or 1 to 1.5 seconds
                // with the slow-down power-up below.
                random = Random.Range(changeStateSpeed, changeStateSpeed + 1);
            }
            
            if (powerUpModel.slowDown == PowerUpInUse.InUse)
            {
                random = random / 2;
            }
            yield return new WaitForSeconds(random);
            // Each cycle flips visible, so an open is followed by a close and the other way round.
            visible = !visible;
            // The tutorial always uses the half-open projectile state.
            if (tutorialModel.playTutorial)
            {
                doorHalfOpen = true;
            }
            // If the doors are already half or fully open, this cycle closes them the same way
            // they opened, since visible is now false.
            if (doorHalfOpen)
            {
                DoorHalfOpenState();
            }
            else if (doorFullOpen)
            {
                DisplayActorState();
            }
            else
            {
                // From closed, a roll of 0 to 100 opens fully on 0 to 79 (80 of 101 values) and
                // half opens on 80 to 100 (21 values).
                var ranType = Random.Range(0, 101);
                if (ranType < 80)
                {
                    DisplayActorState();
                }
                else
                {
                    DoorHalfOpenState();
                }
            } 

        }
        else
        {
            // Once alive is false the cycle ends here and nothing restarts it.
            yield return null;
        }
    }

    #region Update
    public override void Update()
    {
        if (rotateDoors)
        {
            // The two halves get mirrored angles so they swing apart. The angle applied here is
            // the value before this frame's step.
            doorLeftTransform.localRotation = Quaternion.Euler(0, -doorsCurrentYpos, 0);
            doorRightTransform.localRotation = Quaternion.Euler(0, doorsCurrentYpos, 0);
            var speed = MOVEMENT_SPEED;
            if (powerUpModel.slowDown == PowerUpInUse.InUse)
            {
                // Integer division, so slow-down turns 7 degrees per frame into 3.
                speed = speed/2;
            }
            if (doorsMoveToYpos > doorsCurrentYpos)
            {
                doorsCurrentYpos += speed;
                // On overshoot the doors snap to the exact target. For example, 0 to 45 at 7
                // degrees goes 7, 14 … 42, then 49, which snaps to 45.
                if (doorsCurrentYpos >= doorsMoveToYpos)
                {
                    doorLeftTransform.localRotation = Quaternion.Euler(0, -doorsMoveToYpos, 0);
                    doorRightTransform.localRotation = Quaternion.Euler(0, doorsMoveToYpos, 0);
                    DoorRotateComplete();
                }
            }
            else
            {
                doorsCurrentYpos -= speed;
                if (doorsCurrentYpos <= doorsMoveToYpos)
                {
                    doorLeftTransform.localRotation = Quaternion.Euler(0, -doorsMoveToYpos, 0);
                    doorRightTransform.localRotation = Quaternion.Euler(0, doorsMoveToYpos, 0);
                    DoorRotateComplete();
                }
            }
        }

        if (moveActor)
        {
            Vector3 center = (actorCurrentPos + actorMoveToPos) * .5F;
            center -= new Vector3(0, 1, 0);
            var currentRelCenter = actorCurrentPos - center;
            var movePosRelCenter = actorMoveToPos - center;
            int speedDivider = MOVE_ACTOR_SEED;
            if (powerUpModel.slowDown == PowerUpInUse.InUse)
            {
                speedDivider = speedDivider/2;
            }
            // With the default divider the factor is elapsed seconds times 4, so the move finishes
            // in 0.25 s, or 0.5 s under slow-down. Vector3.Lerp clamps the factor at 1.
            var lerpSpeed = (Time.time - startTime) / 100f * speedDivider;
            trapDoorActorTransform.localPosition = Vector3.Lerp(currentRelCenter, movePosRelCenter, lerpSpeed) + center;
            var distance = (actorMoveToPos - trapDoorActorTransform.localPosition).sqrMagnitude;
            // Compares squared distances to avoid a square root. Within 0.1 the actor is snapped
            // to its target and the state change completes.
            if (distance < DISTANCE * DISTANCE)
            {
                moveActor = false;
                trapDoorActorTransform.localPosition = actorMoveToPos;
                EnemyStateChangeComplete();
            }
        }
    }
    #endregion

    #region States
    void DoorRotateComplete()
    {
        rotateDoors = false;
        // Only one of these flags is set per state, so exactly one follow-up runs: a half open
        // goes on to fire, a full open or close restarts the timer.
        if (rotateDoorsFromHalf)
        {
            rotateDoorsFromHalf = rotateDoorsFromFull = false;
            DoorHalfOpenFire();
        }
        if (rotateDoorsFromFull)
        {
            rotateDoorsFromHalf = rotateDoorsFromFull = false;
            DoorStateChangeComplete();
        }

    }

    void DisplayActorState()
    {
        // doorFullOpen tracks the door state that StartChangeState checks on the next cycle.
        doorsMoveToYpos = visible ? DOOR_ANGLE : 0;
        rotateDoors = true;
        rotateDoorsFromFull = true;
        doorFullOpen = visible;
        var audioType = visible ? AudioType.TrapdoorOpen : AudioType.TrapdoorClose;
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", audioType);
        if (siegeArea && visible)
        {
            // In siege areas a new random actor is requested on every full open. trapDoorActor is
            // set only when the matching ACTOR_ADDED reply arrives.
            CreateRandomEnemy();
        }
        else if (!siegeArea && visible && trapDoorActor == null)
        {
            // A baboon is requested again only if the previous one was destroyed when the doors
            // closed.
            CreateActor(ActorType.Baboon, transform.parent, startPosition);
        }

        if (trapDoorActor != null)
        {
            var visibleHeight = visible ? 0 : Y_POS_BELOW;
            // Bombs rise to 0.5 instead of 0 when shown.
            if (actorData.actorType == ActorType.Bomb && visible)
            {
                visibleHeight = 0.5f;
            }
            var newPosition = new Vector3(trapDoorActorTransform.localPosition.x, visibleHeight, trapDoorActorTransform.localPosition.z);
            // Firing is disabled during the move. The door cycle continues independently of the
            // actor move finishing.
            trapDoorActor.canFire = false;
            actorCurrentPos = trapDoorActorTransform.localPosition;
            actorMoveToPos = newPosition;
            startTime = Time.time;
            moveActor = true; 
        }
    }

    void DoorHalfOpenState()
    {
        doorsMoveToYpos = visible ? DOOR_HALF_OPEN_ANGLE : 0;
        doorHalfOpen = visible;
        rotateDoorsFromHalf = true;
        rotateDoors = true;
    }

    void DoorHalfOpenFire()
    {
        // Throws only while opening, alive, with a non-None projectile type and when the tile grid
        // allows this object to throw.
        if (alive && visible && tileGridModel.CanThrowProjectile(gameObject) && enemyProjectileType != EnemyProjectileType.None)
        {
            Messenger.Broadcast<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", enemyProjectileType, transform.position);
        }
        else
        {
            // On the closing pass, or when no throw is allowed, doorHalfOpen is cleared. The next
            // cycle then goes back to the random choice.
            doorHalfOpen = false;
        }
        
        // Unity cannot start a coroutine on an inactive GameObject, so the cycle is restarted only
        // while active.
        if (gameObject.activeSelf)
        {
            StartCoroutine(StartChangeState());
        }
    }


    void DoorStateChangeComplete()
    {
        if (gameObject.activeSelf)
        {
            StartCoroutine(StartChangeState());
        }
    }

    void EnemyStateChangeComplete()
    {
        if (alive && trapDoorActor != null)
        {
            // A raised actor may fire; a lowered one is destroyed and forgotten, so the next full
            // open requests a new actor.
            trapDoorActor.canFire = visible;
            if (!visible)
            {
                trapDoorActor.DestroyActor();
                trapDoorActor = null;
            }
        }
    }
    #endregion



    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        // The trapdoor itself reacts to touches only while its doors are open.
        if (visible)
        {
             base.Touched(hitPoint);
        }
    }
    #endregion

    #region Projectile Hit
    public override void ProjectileHit()
    {
         
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        // Clearing alive makes the next StartChangeState end the cycle.
        alive = false;
        // Listeners are removed only when the Messenger table has an entry for the event.
        if (Messenger.eventTable.ContainsKey("ACTOR_ADDED"))
        {
            Messenger.RemoveListener<IActor, ActorData>("ACTOR_ADDED", TrapDoorActorCreated);
        }
        if (Messenger.eventTable.ContainsKey("ACTOR_OBJECT_DESTROYED"))
        {
            Messenger.RemoveListener<GameObject>("ACTOR_OBJECT_DESTROYED", ActorDestroyed);
        }
        // The doors are reset to closed before base teardown.
        doorLeft.transform.localEulerAngles = Vector3.zero;
        doorRight.transform.localEulerAngles = Vector3.zero;
        base.DestroyActor();
    }
    #endregion
    
}
