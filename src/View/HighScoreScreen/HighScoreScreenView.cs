/*
 * Injects the presentation into the high-score view in Start and then hands it the holder object
 * assigned in the inspector. The assignment depends on the injection having run first.
 */
using UnityEngine;
using View.HighScoreScreen;

namespace View.HighScoreScreen
{
    public class HighScoreScreenView : MonoBehaviour
    {
        [IoC.Inject]
        public HighScoreScreenPresentation presentation { private get; set;}

        public GameObject highScoreHolder;

        public void Start()
        {
            MonoInjection.Inject(this);
            presentation.highScoreHolder = highScoreHolder;
        }
    }
}
