using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A cart that moves back and forth between end points and carries a rider; the rider is raised and
/// lowered, or the cart throws a projectile instead.
/// </summary>
public class EnemyMineCart : EnemyBase
{
    #region Spawn variables

    private const float DISTANCE = 0.01f;
    private const int MOVE_ACTOR_SEED = 400;
    private const float Y_POS_BELOW = -1f;
    private const float Y_POS_ABOVE = 0.5f;

    #endregion

    #region Getters & Setters

    public DifficultyModel difficultyModel { private get; set; }
    public EnemyProjectileType enemyProjectileType { protected get; set; }
    public Vector3 startPosition { private get; set; }
    public Vector3 endPosition { private get; set; }

    #endregion
		
	#region Editor Variables
    
    public List<float> speedListThree;
    public List<float> speedListNine;
    private float speed;
    private float movementTime;
    private bool swap;
    private Vector3 realStartPosition;
    private bool first;
    private float tempSpeed;
    private Transform _transform; // The game object transform
    private ActorData actorData;

    // Between state change wait time
    public List<float> spawnSpeedList;
    private float spawnSpeed;

    // Who spawns from the mine cart
    private IActor mineCartActor; 
    private Transform mineCartActorTransform;

    // Which direction the mine cart actor should renter or exit the cart
    private Vector3 actorCurrentPos;
    private Vector3 actorMoveToPos;

    private bool displayActor;
    private bool moveActor;

    private bool init;
    private float spawnTime; // The time the spawnning happened     

    #endregion

    /// <summary>
    /// Start projectile at the start position / spawn point.
    /// </summary>
    public override void Init()
    {
        _transform = transform;
        // movementTime marks the start of the current leg used in the Lerp.
        movementTime = Time.time;
        addToTileGrid = false;
        first = true;
        swap = true;
        dropCoin = true;
		
        if (actorType == ActorType.MineCart3)
        {
            speed = WorkOutSpeed.GetSpeed(speedListThree, difficultyModel.difficulty);
        }
        else if (actorType == ActorType.MineCart9)
        {
            speed = WorkOutSpeed.GetSpeed(speedListNine, difficultyModel.difficulty);
        }

        // Add the ending area listener
        Messenger.AddListener("END_AREA_MOVEMENT", Enable);

        // Set start position times speed should be speed * area length
        realStartPosition = startPosition;
        // The first leg runs from where the cart was placed to endPosition; realStartPosition
        // keeps the true start for the later legs.
        startPosition = _transform.localPosition;

        // Get distance of the end areas
        float area = Vector3.Distance(realStartPosition, endPosition);
        int spawnSpace = 9; // In editor not at 9
        // Scales speed so that a full-area leg has the tuned speed for 9 spaces. For example, with
        // speed 3 and an area of 18, speed becomes 1.5.
        speed = speed * spawnSpace / area;
        
        float distance = Vector3.Distance(startPosition, endPosition);
        // Speeds up the first, shorter leg so that it arrives in the same time as a full leg: with
        // an area of 18 and a distance of 9, tempSpeed is 2 × speed.
        tempSpeed = speed * area / distance;

        // Timings for the spawn
        spawnTime = Time.time;
        spawnSpeed = WorkOutSpeed.GetSpeed(spawnSpeedList, difficultyModel.difficulty);
        displayActor = false;
        moveActor = false;
        // init makes the first state change wait 0 or 1 seconds instead of a spawn delay.
        init = true;

        // Select the actor type
        SelectActorType();
		
		base.Init();
    }

    /// <summary>
    /// Start the state changes.
    /// </summary>
    public override void Enable()
    {
        RemoveEndAreaListener();
        StartCoroutine(StartChangeState());
    }

    /// <summary>
    /// Selects the type of the actor.
    /// </summary>
    private void SelectActorType()
    {
        // The rider is created below the cart so that it starts out hidden.
        Vector3 position = new Vector3(0, Y_POS_BELOW, 0);

        // Mod 3 to see which actor type we need, so we should have 33% of each type
        int actorTypeMod = Random.Range(0, 3);

        switch (actorTypeMod)
        {
            // Create a monkey
            case 0:
                CreateActor(ActorType.Baboon, transform, position);
                break;

            // Create a tiki that takes two hits
            case 1:
                CreateActor(ActorType.StaticDoubleHit, transform, position);
                break;

            // Create a static tiki
            case 2:
                CreateActor(ActorType.Static, transform, position);
                break;
        }
    }

    /// <summary>
	/// Removes the end area listener.
	/// </summary>
	private void RemoveEndAreaListener()
	{
		if (Messenger.eventTable.ContainsKey("END_AREA_MOVEMENT"))
		{
			Messenger.RemoveListener ("END_AREA_MOVEMENT", Enable);
		}
	}
	
	/// <summary>
	/// Update.
	/// </summary>
	public void Update()
	{
		PositionalUpdate();
        MineCartActorUpdate();
	}

    /// <summary>
    /// Create the mine cart actor.
    /// </summary>
    private void CreateActor(ActorType actorType, Transform parent, Vector3 position)
    {
        actorData = new ActorData();
        actorData.actorType = actorType;
        actorData.parent = parent;
        actorData.position = position;
        actorData.projectile = EnemyProjectileType.Banana;

        // The listeners go in before CREATE_ACTOR is broadcast so that a synchronous ACTOR_ADDED
        // is not missed.
        Messenger.AddListener<IActor, ActorData>("ACTOR_ADDED", MineCartActorCreated);
        Messenger.AddListener<GameObject>("ACTOR_OBJECT_DESTROYED", ActorDestroyed);
        Messenger.Broadcast<ActorData>("CREATE_ACTOR", actorData);
    }

    private void MineCartActorCreated(IActor createdActor, ActorData createdActorData)
    {
        // Compares by reference so that other actors created at the same time are ignored.
        if (createdActorData == actorData)
        {
            Messenger.RemoveListener<IActor, ActorData>("ACTOR_ADDED", MineCartActorCreated);
            SetUpMineCartActor(createdActor);
        }
    }

    /// <summary>
    /// Sets up the mine cart actor, the actor that spawns from the mine cart.
    /// </summary>
    private void SetUpMineCartActor(IActor createdActor)
    {
        mineCartActor = createdActor;
        mineCartActorTransform = mineCartActor.GameObject.transform;
        // The rider cannot fire and drops no coin; the cart drives its visibility.
        mineCartActor.canFire = false;
        mineCartActor.trapdoor = true;
        mineCartActor.playDestroyEffect = false;
        mineCartActor.dropCoin = false;
        mineCartActor.Enable();
    }

    /// <summary>
    /// Acotr has been destroyed.
    /// </summary>
    /// <param name="actorObject">Actor object.</param>
    private void ActorDestroyed(GameObject actorObject)
    {
        if (mineCartActor.GameObject == actorObject)
        {
            PlayerDestroyedActor();
        }
    }

    /// <summary>
    /// Starts the change state.
    /// </summary>
    /// <returns>The change state.</returns>
    private IEnumerator StartChangeState()
    {
        float random;

        if (init)
        {
            // The int overload gives a first wait of 0 or 1 seconds.
            random = Random.Range(0, 2);
            init = false;
        }
        else
        {
            random = Random.Range(spawnSpeed, spawnSpeed + 1f);
        }

        yield return new WaitForSeconds(random);

        // If the actor is up, then bring it back down
        if (displayActor)
        {
            MoveActorDown();
        }
        // Else the actor either raises or spits up a spikey
        else
        {
            // A value from 0 to 100: 0 to 74 raises the rider (75 of 101), the rest throw a
            // projectile.
            int ranType = Random.Range(0, 101);

            // 75% chance
            if (ranType < 75)
            {
                MoveActorUp();
            }
            // 25% chance
            else
            {
                // Throw spikey
                ThrowProjectile();
            }
        }
    }

    /// <summary>
    /// Mines the cart actor update.
    /// </summary>
    private void MineCartActorUpdate()
    {
        // Move the actor
        if (moveActor)
        {
            // The center point of the points raising and lowering
            Vector3 center = (actorCurrentPos + actorMoveToPos) * 0.5f;
            // The pivot is dropped one unit below the midpoint, which makes the Lerp follow a path
            // through a point below the midpoint rather than a straight line.
            center -= new Vector3(0, 1f, 0); // Work out the center point from the top, its in the floor
            Vector3 startRelativeCenter = actorCurrentPos - center;
            Vector3 endRelativeCenter = actorMoveToPos - center;      

            // The progress fraction grows by 4 per second (400 / 100), so a move takes about a
            // quarter second.
            float distance = (Time.time - spawnTime) / 100 * MOVE_ACTOR_SEED;

            // Set the position of the mine cart
            mineCartActorTransform.localPosition = Vector3.Lerp(startRelativeCenter, endRelativeCenter, distance);
            mineCartActorTransform.localPosition += center;

            // See if any more updates are needed
            Vector3 temp = actorMoveToPos - mineCartActorTransform.localPosition;
            float sqrRemainingDistance = temp.sqrMagnitude;

            // Snaps to the target within 0.01 units, then starts the next state change; this is
            // the only way a raise or lower moves the cycle on.
            if (sqrRemainingDistance < 0.0001f)
            {
                moveActor = false;
                mineCartActorTransform.localPosition = actorMoveToPos;
                // Once the mine cart actor has raised up the mine cart is ready for the next state change
                EnemyStateChangeComplete();
            }
        }
    }

    /// <summary>
    /// Moves the actor up.
    /// </summary>
    private void MoveActorUp()
    {
        Vector3 position = new Vector3(0, Y_POS_ABOVE, 0);
        displayActor = true;
        actorCurrentPos = mineCartActorTransform.localPosition;
        actorMoveToPos = position;
        spawnTime = Time.time;
        moveActor = true;
    }

    /// <summary>
    /// Moves the actor down.
    /// </summary>
    private void MoveActorDown()
    {
        Vector3 position = new Vector3(0, Y_POS_BELOW, 0);
        displayActor = false;
        actorCurrentPos = mineCartActorTransform.localPosition;
        actorMoveToPos = position;
        spawnTime = Time.time;
        moveActor = true;
    }

    /// <summary>
    /// Throws the projectile.
    /// </summary>
    private void ThrowProjectile()
    {
        Vector3 position = new Vector3(transform.position.x, 0.5f, transform.position.z);
        Messenger.Broadcast<EnemyProjectileType, Vector3>("ADD_ENEMY_PROJECTILE", enemyProjectileType, position);

        // Do not repeat unless the mine cart is on the screen
        displayActor = true;

        if (gameObject.activeSelf) // Only restart if active, happens on swipe of tutorial one
        {
            StartCoroutine(StartChangeState());
        }

    }

    /// <summary>
    /// Enemies the state change complete.
    /// </summary>
    private void EnemyStateChangeComplete()
    {
        if (gameObject.activeSelf) // Only restart if active, happens on swipe of tutorial one
        {
            StartCoroutine(StartChangeState());
        }
    }

    /// <summary>
    /// Hits from player projectiles have no effect on the cart itself.
    /// </summary>
    public override void ProjectileHit()
    {
        // Do nothing
    }

	/// <summary>
	/// Destroies the actor.
	/// </summary>
	public override void DestroyActor()
	{
		// Removes the creation listeners only if their events are still registered.
		if (Messenger.eventTable.ContainsKey("ACTOR_ADDED"))
		{
            Messenger.RemoveListener<IActor, ActorData>("ACTOR_ADDED", MineCartActorCreated);
		}

        if (Messenger.eventTable.ContainsKey("ACTOR_OBJECT_DESTROYED"))
        {
            Messenger.RemoveListener<GameObject>("ACTOR_OBJECT_DESTROYED", ActorDestroyed);
        }

        base.DestroyActor();    
	}
	
	/// <summary>
	/// Position update.
	/// </summary>
	private void PositionalUpdate() 
	{
		if(_transform)
		{
			// The center point of the start and end positions
			Vector3 center = (startPosition + endPosition) * 0.5F;
			center -= new Vector3(0f, 1f, 0f); // Work out the center point from the top, its in the floor
			Vector3 startRelativeCenter = startPosition - center;
			Vector3 endRelativeCenter = endPosition - center;		
			
			// Progress grows by tempSpeed / 100 per second; the Lerp clamps at 1, so the cart
			// waits at the end point until it swaps.
			float distance = (Time.time - movementTime) / 100 * tempSpeed;

            _transform.localPosition = Vector3.Lerp (startRelativeCenter, endRelativeCenter, distance) + center;
            this.Distance();
		}
	}

    /// <summary>
    /// Check the distance, swap end points if a switch off is neccessary.
    /// </summary>
    private void Distance()
    {
		// Sqr distance
		Vector3 temp = endPosition - _transform.localPosition;
		float sqrRemainingDistance = temp.sqrMagnitude;
		
		// Within 0.01 units of the end, the leg is treated as done and the points swap.
		if(sqrRemainingDistance < 0.0001f)
		{
			SwapEndPoints();
		} 
		else 
		{
			// Get swap ready for next end point
			swap = true;
		}
    }

    /// <summary>
    /// Swap start and end points.
    /// </summary>
    private void SwapEndPoints()
    {
        if (swap)
        {
            // After the first leg, the real start is restored and the uncompensated speed is used.
            if (first)
            {
                first = false;
                startPosition = realStartPosition;
                tempSpeed = speed;
            }

            // Stops a contiuous swap on first time around before moving off screen
            swap = false;

            // Swap the start and end positions
            Vector3 temp = startPosition;
            startPosition = endPosition;
            endPosition = temp;

            // Save the new start time
            movementTime = Time.time;
        }
    }
}
