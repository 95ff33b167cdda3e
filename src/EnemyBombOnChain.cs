using UnityEngine;

/// <summary>
/// A bomb chained to a block: it circles orbitPosition, in its parent's space, at radius. The
/// block goes back to its own pool with the bomb.
/// </summary>
public class EnemyBombOnChain : EnemyBomb
{
    #region variables
    /// <summary>
    /// Degrees per second.
    /// </summary>
    private const float ORBIT_SPEED = 90f;
    private Transform _transform;
    #endregion

    #region public variables
    public Vector3 orbitPosition { private get; set; }
    public float radius { private get; set; }
    public GameObject block { private get; set; }
    public string blockObjectPoolName { private get; set; }
    #endregion

    #region init
    public override void Init()
    {
        _transform = transform;
        // The bomb moves every frame, so it is kept off the tile grid.
        addToTileGrid = false;
        base.Init();
        _transform.localPosition = (_transform.localPosition - orbitPosition).normalized * radius + orbitPosition;
    }
    #endregion

    #region Update
    public void Update()
    {
        if (_transform != null)
        {
            Quaternion step = Quaternion.AngleAxis(ORBIT_SPEED * Time.deltaTime, Vector3.up);
            _transform.localPosition = step * (_transform.localPosition - orbitPosition) + orbitPosition;
        }
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        if (!destroy)
        {
            ObjectPoolModel.instance.PoolObject(block, blockObjectPoolName);
        }
        base.DestroyActor();
    }
    #endregion
}
