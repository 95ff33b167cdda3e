/*
 * Fills one leaderboard row from a LeaderBoardData. Assigning the data runs the whole setup: it
 * looks up the three labels, writes the name, score and one-based position, and toggles the user
 * or friend border and the first-place marker. It then adds an avatar texture whose position and
 * size depend on the scene field. Each assignment adds a further avatar widget to the row.
 */
using UnityEngine;

namespace View.LeaderBoardScreen
{
    public class LeaderBoardPanel : MonoBehaviour
    {
        public GameObject nameObj;
        public GameObject scoreObj;
        public GameObject positionObj;
        public GameObject firstPlaceObj;
        public GameObject friendImageBorder;
        public GameObject currentUserImageBorder;
        public GameScenes scene;

        private UILabel nameLabel;
        private UILabel scoreLabel;
        private UILabel positionLabel;

        private LeaderBoardData _leaderBoardData;
        public LeaderBoardData leaderBoardData
        {
            set
            {
                // Labels are fetched before the panel is filled because SetUpPanel writes to them.
                _leaderBoardData = value;
                SetUpLabels();
                SetUpPanel();
            }
        }

        Vector3 gameScenePosition = new Vector3(-287, 13, -1);
        Vector3 titleScenePosition = new Vector3(-108, 5, -1);

        void SetUpLabels()
        {
            nameLabel = nameObj.GetComponent<UILabel>();
            scoreLabel = scoreObj.GetComponent<UILabel>();
            positionLabel = positionObj.GetComponent<UILabel>();
        }

        void SetUpPanel()
        {
            nameLabel.text = _leaderBoardData.name;
            scoreLabel.text = _leaderBoardData.score.ToString();
            // Positions are stored from zero and shown from one, so posiiton 0 displays "1".
            positionLabel.text = (_leaderBoardData.posiiton + 1).ToString();

            // Borders are toggled only when both are assigned, so a row prefab lacking either one
            // keeps its own border state.
            if(currentUserImageBorder != null && friendImageBorder != null)
            {
                if(_leaderBoardData.currentUser)
                {
                    currentUserImageBorder.SetActive(true);
                    friendImageBorder.SetActive(false);
                }
                else
                {
                    currentUserImageBorder.SetActive(false);
                    friendImageBorder.SetActive(true);
                }
            }

            // Only the top entry, posiiton 0, shows the first-place marker. Every other row hides
            // it explicitly, because the row may have been cloned with the marker active.
            if(_leaderBoardData.posiiton == 0)
            {
                firstPlaceObj.SetActive(true);
            }
            else
            {
                firstPlaceObj.SetActive(false);
            }

            CreateAvatar();
        }

        void CreateAvatar()
        {
            UITexture UIThumbnail;
            UIThumbnail = NGUITools.AddWidget<UITexture>(this.gameObject);
            UIThumbnail.material = new Material(Shader.Find("Unlit/Transparent Colored"));
            UIThumbnail.material.mainTexture = (Texture)_leaderBoardData.avatar;
            // Depth 47 sets the avatar's draw order among the row's NGUI widgets.
            UIThumbnail.depth = 47;

            // The Title scene uses a larger 60-unit avatar at titleScenePosition. Every other
            // scene uses 53 units at gameScenePosition.
            if(scene == GameScenes.Title)
            {
                UIThumbnail.transform.localPosition = titleScenePosition; 
                UIThumbnail.transform.localScale = new Vector3(60, 60, 1);
            }
            else
            {
                UIThumbnail.transform.localPosition = gameScenePosition;
                UIThumbnail.transform.localScale = new Vector3(53, 53, 1);
            }
        }
    }
}
