/*
 * Drives one pooled coin. Once the player touches it or an enemy claims it, it plays a sound and a
 * pickup effect, then moves each frame toward an end position. On arrival it broadcasts
 * COIN_DESTROYED with its pool name so it can be pooled, plus COIN_COLLECTED unless an enemy took
 * it. The creator sets value, type and pool name, then calls Init to reset state left over from
 * earlier use.
 */
using UnityEngine;

public class CoinTouchObject : MonoBehaviour
{
    private const float DISTANCE = 0.2f;

    public bool touched;
    private float speed = 50f;

    private Vector3 coinEndPos;
    private float startTime;

    private bool enemyCoinCollected;
    private Transform _transform;

    public string objectPoolName { private get; set;}

    public int coinValue { private get; set;}

    public CoinType coinType { private get; set;}

    public void Init ()
    {
        touched = false;
        enabled = true;
        enemyCoinCollected = false;
        _transform = transform;
        gameObject.layer = 0;
        // This is the default end point for player pickups; EnemyCollectCoin replaces it with its
        // own target.
        coinEndPos = new Vector3 (-5.6f, 5.784291f, -0.7797265f);
    }

    public void Update ()
    {
        CoinCollected ();
    }

    public void EnemyCollectCoin (Vector3 endPos)
    {
        enemyCoinCollected = true;
        coinEndPos = endPos;
        StartCoinCollected ();
    }

    public void Touched ()
    {
        if (!touched) {
            StartCoinCollected ();
            // The coin amount is raised only for player touches; enemy collection never broadcasts
            // it.
            Messenger.Broadcast<int> ("INCREASE_COIN_AMOUNT", coinValue);
        }
    }

    private void StartCoinCollected ()
    {
        // This guard makes repeat calls do nothing while the coin is already moving, so the sound
        // and effect play once.
        if (!touched) {
            if (coinType == CoinType.Large) {
                Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.CoinLarge);
            } else if (coinType == CoinType.Small) {
                Messenger.Broadcast<AudioType> ("PLAY_AUDIO", AudioType.Coin);
            }
            
            Vector3 position = _transform.position;
            Vector3 effectPosition = new Vector3 (position.x, 0.7f, position.z);
            Messenger.Broadcast<EffectType, Vector3> ("PLAY_EFFECT", EffectType.CoinPickUpEffect, effectPosition);

            touched = true;
            startTime = Time.time;
        }
    }

    private void CoinCollected ()
    {
        if (touched) {
            gameObject.layer = 8;

            // The path is interpolated relative to a centre 1 unit below the midpoint, and the
            // centre is then added back. Start is the coin's current position, so each frame
            // covers a fraction of the remaining distance.
            Vector3 center = (_transform.localPosition + coinEndPos) * 0.5f;
            center -= new Vector3 (0, 1f, 0);
            Vector3 startPos = _transform.localPosition - center;
            Vector3 endPos = coinEndPos - center;

            // With speed 50, fracComplete is elapsed / 100 * 50, which is half the elapsed
            // seconds; 0.2 s gives 0.1.
            float fracComplete = (Time.time - startTime) / 100 * speed;
            _transform.localPosition = Vector3.Lerp (startPos, endPos, fracComplete);
            _transform.localPosition += center;

            bool atEndPos = Distance.IsWithinDistance (_transform.localPosition, coinEndPos, DISTANCE);
            if (atEndPos) {
                Messenger.Broadcast<GameObject, string> ("COIN_DESTROYED", gameObject, objectPoolName);
                // Clearing touched stops further movement and lets the pooled coin be touched
                // again after reuse.
                touched = false;
                if (!enemyCoinCollected) {
                    Messenger.Broadcast ("COIN_COLLECTED");
                }
            }
        }
    }
}
