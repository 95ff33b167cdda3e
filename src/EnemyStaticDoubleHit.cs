/*
 * Runs a static enemy that needs two projectile hits unless the one-hit power-up is active. The
 * first hit plays an effect and removes the hat instead of killing it. firstHit and canCombo carry
 * that first hit into later Touched and ProjectileHit calls. The killing hit drops a coin unless
 * the minecart flag was set in Init.
 */
using UnityEngine;

public class EnemyStaticDoubleHit : EnemyBase
{

    #region variables
    private bool firstHit;
    private bool canCombo;
    private bool minecart;
    #endregion

    #region public variables
    public PowerUpModel powerUpModel { private get; set; }
    public ComboModel comboModel { private get; set; }
    public GameObject hat;
    #endregion

    #region init
    public override void Init()
    {
        SetHatActive(true);
        firstHit = false;
        canCombo = false;
        dropCoin = false;
        minecart = false;
        // dropCoin was cleared just above, so minecart ends up equal to trapdoor.
        if (trapdoor && !dropCoin)
        {
            minecart = true;
        }
        base.Init();
    }
    #endregion

    #region Touched
    public override void Touched(Vector3 hitPoint)
    {
        if (powerUpModel.enemiesDieOnOneHit == PowerUpInUse.InUse)
        {
            base.Touched(hitPoint);
        }
        else if (!touched && !firstHit && !canCombo && comboModel.GetComboAmount() < 1)
        {
            comboModel.canCombo = false;
            base.Touched(hitPoint);
            // Clearing touched after the base call lets the next touch pass the !touched checks
            // again.
            touched = false;
        } 
        else if (!touched && canCombo)
        {
            base.Touched(hitPoint);
        }
    }
    #endregion

    #region Hit
    public override void ProjectileHit()
    {
        // Without the power-up the first call only strips the hat; with it, every call goes
        // straight to the kill branch.
        if (!firstHit && powerUpModel.enemiesDieOnOneHit == PowerUpInUse.NotInUse)
        {
            FirstHit();
        }
        else
        {
            // With minecart set, the kill leaves dropCoin false from Init.
            if (!minecart)
            {
                dropCoin = true;
            }
            Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.MonkeyHit);
            base.ProjectileHit();
        }
    }
    #endregion

    #region First Hit
    void FirstHit()
    {
        var position = new Vector3(transform.position.x, 1f, transform.position.z);
        PlayEffect(EffectType.StaticDoubleHitEffect, position);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.StaticDouble);
        touched = false;
        firstHit = true;
        canCombo = true;
        // From here on canCombo is true, so only the third branch of Touched can pass a touch on.
        SetHatActive(false);
    }
    #endregion

    #region Hat Active
    void SetHatActive(bool active)
    {
        if (hat != null)
        {
            hat.SetActive(active);
        }
    }
    #endregion
}
