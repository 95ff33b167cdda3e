/*
 * Shows a timed power-up as an icon, a shrinking bar and a background, driven entirely by
 * Messenger events. Start subscribes to each event and hides the UI. An activate event shows it at
 * full width, and the icon and length events set the sprite and duration. Time updates then shrink
 * the bar in proportion to elapsed time. An ending-soon event starts a blink loop that runs until
 * the deactivate event collapses the bar to 0.1 and hides everything.
 */
using UnityEngine;
using System.Collections;

public class PowerUpView : MonoBehaviour 
{
    public GameObject barUI;
    public GameObject iconUI;
    public GameObject backgroundUi;

    /// <summary>
    /// Full bar width, taken from the bar's starting X scale; every width calculation and the blink
    /// cut-off are measured against it.
    /// </summary>
    private float widthScale;

    /// <summary>
    /// Set by POWER_UP_LENGTH. It must arrive before any time update, because it is the divisor in
    /// the width formula.
    /// </summary>
    private int powerUpLengthInSeconds;
	
    public void Start () 
    {
        // Captures the designed width only once, while it is still unset, so it is never read from
        // a bar that has already shrunk.
        if(widthScale == 0)
        {
            widthScale = barUI.transform.localScale.x;
        }
        
        Messenger.AddListener("POWER_UP_ACTIVATE", StartPowerUp);
        Messenger.AddListener<string>("POWER_UP_ICON", CreateIcon);
        Messenger.AddListener<int>("POWER_UP_LENGTH", SetPowerUpLength);
        Messenger.AddListener<float>("POWER_UP_TIME_UPDATE", TimeUpdate);
        Messenger.AddListener("POWER_UP_DEACTIVATE", FinishPowerUp);
        Messenger.AddListener("POWER_UP_ENDING_SOON", FlashBar);
        
        SetActiveUI(false);

    }

    private void StartPowerUp()
    {
        SetActiveUI(true);

        // Re-activates this object because the blink loop may have left it inactive.
        this.gameObject.SetActive(true);
        Vector3 scale = barUI.transform.localScale;
        barUI.transform.localScale = new Vector3(widthScale, scale.y, scale.z);
    }

    private void CreateIcon(string iconType)
    {
        UISprite sprite = iconUI.GetComponent<UISprite>();
        sprite.spriteName = iconType;
        sprite.MakePixelPerfect();
        
        // Halves whatever scale MakePixelPerfect produced. A sprite made 64 by 64 ends up 32 by
        // 32.
        Vector3 size = sprite.transform.localScale / 2;

        sprite.transform.localScale = size;
    }

    private void SetPowerUpLength(int value)
    {
        powerUpLengthInSeconds = value;
    }

    private void TimeUpdate(float timeTaken)
    {
        SetProgressBarWidth(timeTaken);
    }

    private void SetProgressBarWidth(float timeTaken)
    {
        // The width falls linearly to zero over the power-up length. With widthScale 300, a length
        // of 10 and timeTaken 4, this gives 300 - 30 * 4 = 180.
        float width = widthScale - (widthScale / powerUpLengthInSeconds) * timeTaken;

        Vector3 scale = barUI.transform.localScale;
        
        barUI.transform.localScale = new Vector3(width, scale.y, scale.z);

        // Any width below 1, including a negative one after overrun, is pinned to 0.1. This also
        // ends the blink loop, which only continues above 1.
        if(barUI.transform.localScale.x < 1)
        {
            barUI.transform.localScale = new Vector3(0.1f, scale.y, scale.z);
        }
    }

    private void FlashBar()
    {
        Coroutiner.StartCoroutine(Flashing());
    }

    private IEnumerator Flashing()
    {
        // Every 0.2 seconds it toggles the whole object on or off and queues itself again. It
        // stops once the bar is 1 or narrower, which can leave the object hidden.
        if(barUI.transform.localScale.x > 1)
        {
            yield return new WaitForSeconds(0.2f);
            bool active = this.gameObject.activeSelf ? false : true;

            this.gameObject.SetActive(active);

            Coroutiner.StartCoroutine(Flashing());
        }
    }

    private void FinishPowerUp()
    {
        Vector3 scale = barUI.transform.localScale;
        barUI.transform.localScale = new Vector3(0.1f, scale.y, scale.z);

        SetActiveUI(false);
    }

    private void SetActiveUI(bool value)
    {
        barUI.SetActive(value);
        iconUI.SetActive(value);
        backgroundUi.SetActive(value);
    }
}
