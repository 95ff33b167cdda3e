/*
 * Runs a static enemy that needs three projectile hits unless the one-hit power-up is active. The
 * first hit removes the pot, the second removes the hat, and the third kills it and drops a coin.
 * firstHit, secondHit and canCombo record this progress: ProjectileHit advances it, and Touched
 * reads it to decide whether a touch reaches the base class. Both intermediate hits reuse the
 * StaticDouble effect and sound, and they clear touched so the enemy can be touched again.
 */
using UnityEngine;

public class EnemyStaticThreeHit : EnemyBase
{
    #region variables
    private bool firstHit;
    private bool secondHit;
    private bool canCombo;
    #endregion

    #region public variables
    public PowerUpModel powerUpModel { private get; set; }
    public ComboModel comboModel { private get; set; }
    public GameObject hat;
    public GameObject pot;
    #endregion

    #region init
    public override void Init()
    {
        SetHatActive(true);
        SetPotActive(true);
        firstHit = false;
        secondHit = false;
        canCombo = false;
        dropCoin = false;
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
        else if (!touched && !secondHit && !canCombo && comboModel.GetComboAmount() < 1)
        {
            comboModel.canCombo = false;
            base.Touched(hitPoint);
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
        // Each intermediate branch also checks the power-up. If one-hit becomes active midway, the
        // next call skips the remaining stages and kills.
        if (!firstHit && powerUpModel.enemiesDieOnOneHit == PowerUpInUse.NotInUse)
        {
            FirstHit();
        }
        else if (firstHit && !secondHit && powerUpModel.enemiesDieOnOneHit == PowerUpInUse.NotInUse)
        {
            SecondHit();
        }
        else
        {
            dropCoin = true;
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
        SetPotActive(false);
    }
    #endregion

    #region Second Hit
    void SecondHit()
    {
        var position = new Vector3(transform.position.x, 1f, transform.position.z);
        PlayEffect(EffectType.StaticDoubleHitEffect, position);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.StaticDouble);
        touched = false;
        secondHit = true;
        canCombo = true;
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

    #region Pot Active
    void SetPotActive(bool active)
    {
        if (pot != null)
        {
            pot.SetActive(active);
        }
    }
    #endregion
}
