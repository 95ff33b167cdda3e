using UnityEngine;

/// <summary>
/// Once enabled it takes every new coin in the current area before the player can: the coin flies
/// to it instead. While the coin magnet is on, coins go to the player. When it is destroyed it
/// drops one coin worth all it took, plus one.
/// </summary>
public class EnemyCoinCollector : EnemyBase
{
    #region variables
    private bool collecting;
    private int coinsCollected;
    #endregion

    #region public variables
    public PowerUpModel powerUpModel { private get; set; }
    public ComboModel comboModel { private get; set; }
    public IGenerateAreaModel generateAreaModel { private get; set; }
    #endregion

    #region init
    public override void Init()
    {
        collecting = false;
        coinsCollected = 0;
        Messenger.AddListener("END_AREA_MOVEMENT", Enable);
        base.Init();
    }
    #endregion

    #region Enable
    public override void Enable()
    {
        RemoveEndAreaListener();
        if (!collecting)
        {
            collecting = true;
            Messenger.AddListener<GameObject>("COIN_ADDED", CollectCoin);
        }
    }

    void CollectCoin(GameObject coin)
    {
        if (powerUpModel.coinMagnet == PowerUpInUse.NotInUse)
        {
            // Coins sit in the current area, so the end point is this enemy's position there.
            Vector3 endPosition = generateAreaModel.currentArea.InverseTransformPoint(transform.position);
            coin.GetComponent<CoinTouchObject>().EnemyCollectCoin(endPosition);
            coinsCollected++;
        }
    }
    #endregion

    #region Hit
    public override void ProjectileHit()
    {
        if (!destroy)
        {
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoinCollectorHit);
        }
        base.ProjectileHit();
    }
    #endregion

    #region Coin
    protected override void CreateCoin()
    {
        // Collecting stops first, so the coin dropped here is not taken back.
        StopCollecting();
        if (dropCoin)
        {
            CoinToCreate coinCreate = new CoinToCreate();
            coinCreate.pos = transform.localPosition;
            coinCreate.coinType = coinsCollected > 0 ? CoinType.Large : CoinType.Small;
            coinCreate.coinValue = coinsCollected + 1;
            Messenger.Broadcast<CoinToCreate>("CREATE_COIN", coinCreate);
        }
    }
    #endregion

    #region Remove
    void RemoveEndAreaListener()
    {
        if (Messenger.eventTable.ContainsKey("END_AREA_MOVEMENT"))
        {
            Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
        }
    }

    void StopCollecting()
    {
        if (collecting)
        {
            collecting = false;
            Messenger.RemoveListener<GameObject>("COIN_ADDED", CollectCoin);
        }
    }
    #endregion

    #region Destroy
    public override void DestroyActor()
    {
        if (!destroy)
        {
            RemoveEndAreaListener();
            StopCollecting();
        }
        base.DestroyActor();
    }
    #endregion
}
