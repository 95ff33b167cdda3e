using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A bomb that moves back and forth between startPosition and endPosition, local to its parent,
/// at a speed set by difficulty. The first leg runs from where it was placed to endPosition.
/// </summary>
public class EnemyBombTranslate : EnemyBomb
{
    #region variables
    private float speed;
    private Vector3 moveToPosition;
    private Transform _transform;
    #endregion

    #region public variables
    public DifficultyModel difficultyModel { private get; set; }
    public Vector3 startPosition { private get; set; }
    public Vector3 endPosition { private get; set; }
    /// <summary>
    /// Speed in units per second for each difficulty.
    /// </summary>
    public List<float> speedList;
    #endregion

    #region init
    public override void Init()
    {
        _transform = transform;
        // The bomb moves every frame, so it is kept off the tile grid.
        addToTileGrid = false;
        speed = WorkOutSpeed.GetSpeed(speedList, difficultyModel.difficulty);
        moveToPosition = endPosition;
        base.Init();
    }
    #endregion

    #region Update
    public void Update()
    {
        if (_transform != null)
        {
            Vector3 offset = moveToPosition - _transform.localPosition;
            float step = speed * Time.deltaTime;
            if (offset.magnitude <= step)
            {
                // Arrived: it turns back towards the other point.
                _transform.localPosition = moveToPosition;
                moveToPosition = moveToPosition == endPosition ? startPosition : endPosition;
            }
            else
            {
                _transform.localPosition += offset.normalized * step;
            }
        }
    }
    #endregion
}
