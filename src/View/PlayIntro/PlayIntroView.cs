/*
 * Plays the intro movie through LWF and sends GO_TO_MENU_SCENE when the movie raises its EndMovie
 * event. On Android the Escape key sends the same broadcast.
 */
namespace View.PlayIntro
{
    using LWF;
    using UnityEngine;

    public class PlayIntroView : LWFObject
    {
        const string INTRO_DIR = "Intro/";
        const string INTRO_MOVIE = "Tiki Monkeys_ Intro Animatic_FINAL_V3";

        public void Start()
        {
            // Time scale is reset to 1 before loading.
            Time.timeScale = 1;
            Load(INTRO_DIR + INTRO_MOVIE, INTRO_DIR, string.Empty, 0f, 1f, 0, null, true, null, null, null, null, null, null);
            AddEventHandler("EndMovie", (movie, button) =>
            {
                Debug.Log("[EVENT] EndMovie");

                Messenger.Broadcast("GO_TO_MENU_SCENE");
            });

            // Scales the movie to fill the screen's width.
            FitForWidth(Screen.width);
        }

        public override void Update()
        {
            // On Android the system back button arrives as KeyCode.Escape, so pressing it skips
            // the intro.
            if(Application.platform == RuntimePlatform.Android)
            {
                if(Input.GetKeyDown(KeyCode.Escape))
                {
                    Messenger.Broadcast("GO_TO_MENU_SCENE");
                }
            }

            // The base Update must still run every frame to advance the movie.
            base.Update();
        }
    }
}
