/*
 * Moves a player projectile from its position to currentTarget along a curved path, trailing a
 * pooled smoke effect. Two seconds after impact it returns both to their pools. currentTarget and
 * the pool, projectile and model properties must be set before Init. Init fixes the end point,
 * faces the target and starts the throw. Update then advances the projectile while throwProjectile
 * is set and calls ProjectileHit within 0.2 units of the end point. Subclasses supply the trail
 * through SetSmokeTrailGameObject and extend ProjectileHit with their own broadcasts.
 */
using System.Collections;
using UnityEngine;

public abstract class ProjectileBase : MonoBehaviour
{
    protected Vector3 startPosition;
    /// <summary>
    /// Holds flight time in seconds, as distance divided by speed; for example, 15 units at speed
    /// 30 gives 0.5 s.
    /// </summary>
    protected float journeyLength;
    protected float startTime;
    protected float speed = 30f;
    private const float DISTANCE = 0.2f;
    protected bool throwProjectile;
    protected GameObject smokeTrail;
    private Transform smokeTrailTransform;
    protected Transform _transform;

    public virtual void Init()
    {
        this.throwProjectile = false;
        // The end point is the target's position at launch; a moving target is not followed.
        this.endPosition = this.currentTarget.transform.position;
        this._transform = base.transform;
        this._transform.LookAt(this.currentTarget.transform);
        this._transform.Rotate(0f, -90f, 0f);
        this.ThrowProjectile();
    }

    private IEnumerator KillSmokeTail()
    {
        yield return new WaitForSeconds(2f);
        // The trail is cleared before pooling, so a reused trail starts without old particles.
        this.smokeTrail.particleSystem.Clear();
        ObjectPoolModel.instance.PoolObject(this.smokeTrail, this.smokePoolName);
        // The renderer hidden by ProjectileHit is turned back on before the object is pooled.
        base.gameObject.renderer.enabled = true;
        ObjectPoolModel.instance.PoolObject(base.gameObject, this.objectPoolName);
    }

    protected virtual void ProjectileHit()
    {
        // Cleared first, so Update stops moving the projectile and the hit fires only once.
        this.throwProjectile = false;
        base.gameObject.renderer.enabled = false;
        this.playerProjectileModel.ProjectileHit(this.playerProjectile);
        Messenger.Broadcast("SHOW_CORK");
        base.StartCoroutine(this.KillSmokeTail());
    }

    private void ThrowProjectile()
    {
        Messenger.Broadcast("HIDE_CORK");
        this.startPosition = this._transform.position;
        this.journeyLength = Vector3.Distance(this.startPosition, this.endPosition) / this.speed;
        this.startTime = Time.time;
        this.smokeTrail = this.SetSmokeTrailGameObject();
        this.smokeTrailTransform = this.smokeTrail.transform;
        this.smokeTrailTransform.position = this._transform.position;
        // The trail is placed in local space here, then switched to world space on the first
        // Update, so emitted smoke stays where it was emitted.
        this.smokeTrail.particleSystem.simulationSpace = ParticleSystemSimulationSpace.Local;
        // Detached so moves of its former parent no longer carry the projectile.
        this._transform.parent = null;
        this.throwProjectile = true;
    }

    public virtual void Update()
    {
        if (this.throwProjectile)
        {
            // The path is a slerp about a centre 1 unit below the midpoint, so the shot bends
            // relative to a straight line.
            Vector3 arcCentre = (this.startPosition + this.endPosition) * 0.5f;
            arcCentre -= new Vector3(0f, 1f, 0f);
            Vector3 startFromCentre = this.startPosition - arcCentre;
            Vector3 endFromCentre = this.endPosition - arcCentre;
            float elapsedTime = Time.time - this.startTime;
            // t reaches 1 after journeyLength seconds; Vector3.Slerp clamps t, so the projectile
            // holds at the end point if the 0.2 check has not yet fired.
            float t = elapsedTime / this.journeyLength;
            // Slerp blends the offsets from the centre in both direction and length, and the
            // centre is added back on the next line.
            this._transform.position = Vector3.Slerp(startFromCentre, endFromCentre, t);
            this._transform.position += arcCentre;
            this.smokeTrailTransform.position = this._transform.position;
            if (this.smokeTrail.particleSystem.simulationSpace == ParticleSystemSimulationSpace.Local)
            {
                this.smokeTrail.particleSystem.simulationSpace = ParticleSystemSimulationSpace.World;
            }
            this.EndThrowProjectile();
        }
    }

    private void EndThrowProjectile()
    {
        bool reachedTarget = Distance.IsWithinDistance(this._transform.position, this.endPosition, DISTANCE);
        if (reachedTarget)
        {
            this.ProjectileHit();
        }
    }

    protected abstract GameObject SetSmokeTrailGameObject();

    public string objectPoolName
    {
        private get;
        set;
    }

    public string smokePoolName
    {
        protected get;
        set;
    }

    public UnityEngine.Vector3 endPosition { get; private set; }

    public GameObject currentTarget
    {
        protected get;
        set;
    }

    public PlayerProjectile playerProjectile
    {
        private get;
        set;
    }

    public PlayerProjectileModel playerProjectileModel
    {
        private get;
        set;
    }
}
