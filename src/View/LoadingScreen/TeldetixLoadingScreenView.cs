/*
 * Keeps the loading text hidden for three seconds, then shows it and broadcasts GO_TO_TITLE_SCENE.
 */
using UnityEngine;
using System.Collections;

namespace View.LoadingScreen
{
    public class TeldetixLoadingScreenView : MonoBehaviour
    {
        public GameObject loadingText;

        public void Start()
        {
            loadingText.SetActive(false);
            // The coroutine runs on this component, so Unity stops it if the object is deactivated
            // or destroyed first.
            StartCoroutine(Complete());
        }

        private IEnumerator Complete()
        {
            yield return new WaitForSeconds(3);
            loadingText.SetActive(true);
            Messenger.Broadcast("GO_TO_TITLE_SCENE");
        }
    }
}
