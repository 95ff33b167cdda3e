/*
 * Shows one random tip, waits half a second and then broadcasts the scene change chosen by
 * sceneToLoad. Only the game scene and menu scene values broadcast anything; any other value
 * leaves the loading screen as it is.
 */
using System;

namespace View.LoadingScreen
{
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class GameLoadingScreenView : MonoBehaviour
    {
        public SceneToLoad sceneToLoad;

        UILabel tip;
        public List<GameObject> tips;

        public void Start()
        {
            SetTipBar();

            Coroutiner.StartCoroutine(StartLoading());
        }

        IEnumerator StartLoading()
        {
            // The half-second wait comes before the broadcast.
            yield return new WaitForSeconds(0.5f);

            switch (sceneToLoad)
            {
                case SceneToLoad.GameScene:
                {
                    Messenger.Broadcast("GO_TO_GAME_SCENE");
                    break;
                }
                case SceneToLoad.MenuScene:
                {
                    Messenger.Broadcast("GO_TO_MENU_SCENE");
                    break;
                }
            }
        }

        private void SetTipBar()
        {
            if(tips != null && tips.Count > 0)
            {
                // The integer Random.Range excludes its maximum, so the index runs from 0 to Count
                // - 1. An empty or unassigned list shows no tip.
                int tipToUse = UnityEngine.Random.Range(0, tips.Count);
                GameObject tip = tips[tipToUse];
                tip.SetActive(true);
            }
        }
    }
}
