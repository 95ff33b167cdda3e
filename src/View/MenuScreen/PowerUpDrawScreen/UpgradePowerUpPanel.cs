using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace View.MenuScreen.PowerUpDrawScreen
{
    /// <summary>
    /// One permanent boost slot: draws a star per upgrade level reached and flashes the last star
    /// until the boost is at max level.
    /// </summary>
    public class UpgradePowerUpPanel : AbstractView
    {
        public GameObject upgradeLevelHolder;
        public GameObject upgradeLevelFull;
        public GameObject highlight;
		public GameObject button;
		public PowerUp powerUp;
        private List<GameObject> upgradeObjects;
        private GameObject lastStar;
		
        [IoC.Inject]
        public PowerUpScreenPresentation presentation{private get;set;}

        public override void Start()
        {
            base.Start();

            upgradeObjects = new List<GameObject>();
            // Choosing a single-use boost clears this highlight, mirroring the single-use panel.
            presentation.RegisterPropertyUpdate(presentation.singleUsePropertyChanged, HideHighlight);
            presentation.RegisterPropertyUpdate(presentation.powerUpUpgradePropertyChanged, HighLight);
            
            HideHighlight();
                
            SetUpLevel();
            // Listeners also rebuilds the stars right away, so they are drawn twice during Start.
            Listeners();
            
            SetUpFlashingStar(false);
        }

        private void Listeners()
        {
            // The event fires for every boost; PowerUpUpgraded ignores those for other panels.
            Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE_UPDATED", PowerUpUpgraded);  
            PowerUpUpgraded(this.powerUp);
        }

        private void PowerUpUpgraded(PowerUp upgradedPowerUp)
        {
            if(upgradedPowerUp == this.powerUp){
                SetUpLevel();
            }
        }

        /// <summary>
        /// Stars are destroyed and rebuilt each time, so repeated calls never stack duplicates.
        /// </summary>
        private void SetUpLevel()
        {

            float offset = -11;
            float spacing = 29.0f;

            foreach(GameObject item in upgradeObjects){
                UnityEngine.Object.Destroy(item);
            }

            upgradeObjects.Clear();
            lastStar = null;

            // At most six stars. Stars exist for positions 0 up to the current level, so level 2
            // gives three stars at x = -11, 18 and 47.
            for(int i = 0;i < 6;i++){
                GameObject star = CreateLevelObject(i);
                if(star != null){
                    lastStar = star;
                    upgradeObjects.Add(star);
                    star.SetActive(true);
                    star.transform.parent = upgradeLevelHolder.transform;
                    float posX = offset +  (spacing * i);
                    star.transform.localPosition = new Vector3(posX,-6f,0f);
                    UISprite sprite = star.GetComponent<UISprite>();
                    sprite.MakePixelPerfect();
                }else{
                    // CreateLevelObject returns null once the position passes the current level,
                    // and every later position would too.
                    break;
                }
            }
        }

        private GameObject CreateLevelObject(int position)
        {
            GameObject levelObject = null;
            int currentLevel = (int)presentation.GetPowerUpUpgrade(this.powerUp);
            if(position <= currentLevel)
            {
                levelObject = (GameObject)Instantiate(upgradeLevelFull);
            }
            
            return levelObject;
        }

        /// <summary>
        /// Each call, when not at max level, schedules one StarFlash, which calls back here with
        /// the opposite value, giving a one-second on/off blink.
        /// </summary>
        private void SetUpFlashingStar(bool value)
        {
            if(lastStar != null)
            {
                if(presentation.IsMaxUpgrade(this.powerUp) == false){
                    Coroutiner.StartCoroutine(StarFlash(value));
                }else{
                    lastStar.SetActive(true);
                }
            }
            
        }

        private IEnumerator StarFlash(bool value)
        {
            yield return new WaitForSeconds(1.0f);
            // Checked again after the wait so the blink stops once the boost reaches max level.
            if(presentation.IsMaxUpgrade(this.powerUp) == false){
                lastStar.SetActive(value);
                SetUpFlashingStar(!value);
            }
            
        }


        private void HideHighlight()
        {
            highlight.SetActive(false);
        }
        
        private void HighLight()
        {
            if(presentation.powerUpSelected == powerUp){
                highlight.SetActive(true);
            }else{
                HideHighlight();
            }
        }

        protected override void OnClick(GameObject hit)
        {
            if(hit == button){
                presentation.PowerUpUpgradeButton(powerUp);
                // Highlighted here as well as through the property update so the click shows at
                // once.
                highlight.SetActive(true);
            }
        }
    }
}
