using UnityEngine;

namespace View.MenuScreen.PowerUpDrawScreen
{
    /// <summary>
    /// Start-of-run screen: forwards the start and back buttons to the shared presentation.
    /// </summary>
    public class PowerUpScreenView : AbstractView
    {
    public GameObject startGame;
    public GameObject backButton;

       [IoC.Inject]
        public PowerUpScreenPresentation presentation{private get;set;}

        public override void Start()
        {
            base.Start();

            //Pop In Start
            PopingButtonUtil.Pop(startGame);
        }

        /// <summary>
        /// Each button is tested separately, so a hit matching neither does nothing.
        /// </summary>
        protected override void OnClick(GameObject hit)
        {
            if(hit == startGame){
                presentation.StartGameButton();
            }
            if(hit == backButton){
                  presentation.BackButton();
            }
        }
    }
}
