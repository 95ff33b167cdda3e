/*
 * Shows one random tip and then broadcasts the scene change selected by sceneToLoad. The title
 * scene value broadcasts only after a two-second wait; the game and menu scene values broadcast
 * without a timed wait. A value matching no case broadcasts nothing.
 */
using System;
using System.Collections.Generic;

namespace View.LoadingScreen
{
    using System.Collections;
    using UnityEngine;
    using IoC;

    public class MenuLoadingScreenView : MonoBehaviour
    {
        public MenuSceneToLoad sceneToLoad;

        UILabel tip;
        public List<GameObject> tips;

        public void Start()
        {
            MonoInjection.Inject(this);

            SetTipBar();

            Coroutiner.StartCoroutine(StartLoading());
        }

        IEnumerator StartLoading()
        {
            // Only the title-scene case waits 2 seconds.
            if(sceneToLoad == MenuSceneToLoad.TitleScene)
            {
                yield return new WaitForSeconds(2f);
            }

            switch (sceneToLoad)
            {
                case MenuSceneToLoad.TitleScene:
                {
                    Messenger.Broadcast("GO_TO_TITLE_SCENE");
                    break;
                }
                case MenuSceneToLoad.GameScene:
                {
                    Messenger.Broadcast("GO_TO_GAME_SCENE");
                    break;
                }
                case MenuSceneToLoad.MenuScene:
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
                // The index runs from 0 to Count - 1 because the integer Random.Range excludes its
                // maximum. Nothing is shown when the list is null or empty.
                int tipToUse = UnityEngine.Random.Range(0, tips.Count);
                GameObject tip = tips[tipToUse];
                tip.SetActive(true);
            }
        }
    }
}
