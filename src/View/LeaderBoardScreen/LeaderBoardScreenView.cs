/*
 * Builds the leaderboard list from the injected presentation and switches between loading,
 * connect-prompt and populated states. Start registers two presentation callbacks, shows the
 * loading icon, and then either renders a cached list or asks for a load. A loaded list destroys
 * the previous rows held in presentation.panelObjects, clones the template panel once per entry
 * under the grid, and repositions the grid a frame later. Clicks reach it through the generic NGUI
 * handler and go to the presentation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace View.LeaderBoardScreen
{
    public class LeaderBoardScreenView : MonoBehaviour
    {
        [IoC.Inject]
        public LeaderBoardScreenPresentation presentation { private get; set;}

        public GameObject leaderBoardPanel;
        public GameObject backButton;
        public GameObject grid;
        public GameObject connectHolder;
        public GameObject connectButton;
        public GameObject inviteButton;
        public GameObject loadingIcon;
        
        private UIGrid parentGrid;

        /// <summary>
        /// Once any data has arrived this stays true for the view's lifetime, so a later failed
        /// load leaves the existing list visible.
        /// </summary>
        private bool leaderboardHasData;

        public void Start ()
        {
            MonoInjection.Inject(this);

            // The grid's UIGrid is cached here because the delayed Reposition coroutine needs it
            // after the rows are added.
            parentGrid = grid.GetComponent<UIGrid>();

            presentation.RegisterPropertyUpdate(presentation.leaderBoardDataChanged, LeaderBoardLoaded);
            presentation.RegisterPropertyUpdate(presentation.dataNotLoaded, DataNotLoaded);

            DisplayLoading();

            // A list the presentation already holds is shown at once instead of waiting for a new
            // load.
            if(presentation.leaderBoard != null)
            {
                LeaderBoardLoaded();
            }
            else 
            {
                presentation.LoadLeaderBoard();
            }
        }

        public void OnEnable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += 
                new UIEventListener.VoidDelegate(OnClickDelegate);

            // Unity calls OnEnable before Start, so presentation is still null on the first
            // enable. Only later re-enables trigger a reload.
            if(presentation != null)
            {
                presentation.LoadLeaderBoard();
            }
        }

        void LeaderBoardLoaded()
        {
            connectHolder.SetActive(false);
            loadingIcon.SetActive(false);

            if(inviteButton != null)
            {
                inviteButton.SetActive(true);
            }

            if(presentation.leaderBoard != null && presentation.leaderBoard.Count > 0)
            {
                leaderboardHasData = true;
            }

            // The presentation updates its list before the rows are rebuilt from
            // presentation.leaderBoard.
            presentation.UpdateLeaderBoard();
            ClearLeaderBoard();
            PopulateLeaderBoard(presentation.leaderBoard);
        }

        void ClearLeaderBoard()
        {
            foreach(GameObject s in presentation.panelObjects)
            {
                Destroy(s);
            }

            // The list is emptied after destroying so the destroyed objects are not destroyed
            // again on the next rebuild.
            presentation.panelObjects.Clear();
        }

        void PopulateLeaderBoard(List<LeaderBoardData> leaderBoard)
        {
            for(int i = 0; i < leaderBoard.Count; i++)
            {
                LeaderBoardData leaderBoardData = leaderBoard[i];
                // The list index becomes the entry's rank, so the first entry becomes position 0
                // and gets the first-place marker in its panel.
                leaderBoardData.posiiton = i;

                GameObject leaderBoardPanel2 = Object.Instantiate(leaderBoardPanel) as GameObject;
                leaderBoardPanel2.name = i.ToString() + "LeaderBoardPanel";
                leaderBoardPanel2.layer = leaderBoardPanel.layer;

                leaderBoardPanel2.transform.parent = grid.transform;
                leaderBoardPanel2.transform.localScale = Vector3.one;
                // The depth is forced to -1 after parenting.
                leaderBoardPanel2.transform.position = new Vector3(0, 0, -1);
                leaderBoardPanel2.SetActive(true);

                // Each clone is recorded in the presentation so the next ClearLeaderBoard can
                // destroy it.
                presentation.panelObjects.Add(leaderBoardPanel2);

                LeaderBoardPanel leaderBoardPanel2Script = leaderBoardPanel2.GetComponent<LeaderBoardPanel>();
                // Data is assigned last. The setter fills the panel immediately, so the clone has
                // to be set up and active first.
                leaderBoardPanel2Script.leaderBoardData = leaderBoardData;
            }

            Coroutiner.StartCoroutine(Reposition());
        }

        private IEnumerator Reposition()
        {
            // Waits until the end of the frame, after Unity has finished the deferred destruction
            // of the old rows, so the grid lays out only the new ones.
            yield return new WaitForEndOfFrame();
            parentGrid.Reposition();
        }

        void DataNotLoaded()
        {
            // The connect prompt appears only if no list has ever loaded.
            if(!leaderboardHasData)
            {
                loadingIcon.SetActive(false);
                connectHolder.SetActive(true);

                if(inviteButton != null)
                {
                    inviteButton.SetActive(false);
                }
            }
        }

        void DisplayLoading()
        {
            connectHolder.SetActive(false);
            loadingIcon.SetActive(true);

            if(inviteButton != null)
            {
                inviteButton.SetActive(false);
            }
        }

        void OnClickDelegate(GameObject obj)
        {
            // Clicks are ignored while this component is disabled or when nothing was touched. The
            // checks are separate ifs, so each button is tested on every click.
            if(UICamera.currentTouch.current != null && base.enabled == true)
            {
                GameObject hit = UICamera.currentTouch.current;

                if(hit == backButton)
                {
                    presentation.BackButton();
                }

                if(hit == inviteButton)
                {
                    presentation.InviteButton();
                }

                if(hit == connectButton)
                {
                    presentation.ConnectButton();
                    // After a connect request the loading icon returns until one of the
                    // presentation callbacks fires.
                    DisplayLoading();
                }
            }
        }

        public void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= 
                new UIEventListener.VoidDelegate(OnClickDelegate);
        }
    }
}
