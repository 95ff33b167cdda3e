/*
 * Shows one power-up's upgrade row: stars for the levels reached, a cost label and a coin button.
 * Start injects the model and builds the stars and label. Whenever POWER_UP_UPGRADE_UPDATED names
 * this powerUp, it rebuilds the stars, the label style and the cost. A coin button click only
 * broadcasts MAKE_PAYMENT; the row itself changes only when the update message arrives. Below the
 * maximum upgrade, the last star blinks once a second.
 */
using IoC;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace View.MenuScreen.UpgradesScreen
{
	public class UpgradePanelView: MonoBehaviour
	{
		[Inject]
		public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }

		public GameObject currencyCost;
		public GameObject currencyButton;
		public GameObject coinSprite;
		public GameObject upgradeLevelHolder;
		public GameObject upgradeLevelFull;

		private UILabel coinsCostLabel;
		private UILabel coinsAmountLabel;

		private List<GameObject> upgradeObjects;

		public PowerUp powerUp;

		/// <summary>
		/// The star the blink coroutine toggles; it is null when no star was created, and then
		/// SetUpFlashingStar does nothing.
		/// </summary>
		private GameObject lastStar;
		private bool allowButton = true;
		private bool canPress = true;


		public void Start()
		{
			MonoInjection.Inject(this);
			upgradeObjects = new List<GameObject>();				
			// Labels are set up before Listeners because its immediate PowerUpUpgraded call styles
			// coinsCostLabel.
			SetUpLabels();
			SetUpLevel();		
			Listeners();
			SetUpFlashingStar(false);
		}

		public void OnEnable ()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		}

		private void SetUpLabels()
		{
			coinsCostLabel = currencyCost.GetComponent<UILabel>();			
			SetCostOfNextUpgrade();
		}

		private void Listeners()
		{
			Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE_UPDATED", PowerUpUpgraded);
			PowerUpUpgraded(powerUp);
		}

		private void PowerUpUpgraded(PowerUp upgradedPowerUp)
		{
			if (upgradedPowerUp == powerUp)
			{
				SetUpLevel();
				MaxLevel();
				SetCostOfNextUpgrade();
			}
		}

		/// <summary>
		/// Destroys the old stars, then adds one per position from 0 up to at most 5, stopping at
		/// the first position above the current level. Example: level 2 gives stars at x -4.5, 22
		/// and 48.5, position 3 ends the loop, and the star at 48.5 becomes lastStar.
		/// </summary>
		private void SetUpLevel()
		{
			float xStart = -4.5f;
			float xIncrement = 26.5f;
			foreach (GameObject gameObject in upgradeObjects)
			{
				Destroy(gameObject);
			}
			upgradeObjects.Clear();
			lastStar = null;



			for (int i = 0; i < 6; i++)
			{
				GameObject numberStar = CreateLevelObject(i);
				if (numberStar != null)
				{
					lastStar = numberStar;
					upgradeObjects.Add(numberStar);
					numberStar.SetActive(true);
					numberStar.transform.parent = upgradeLevelHolder.transform;
					float xPositon = xStart + xIncrement * i;
					numberStar.transform.localPosition = new Vector3(xPositon, 0, 0);
					UISprite sprite = numberStar.GetComponent<UISprite>();
					sprite.MakePixelPerfect();
				}
				else
				{
					break;
				}
			}
		}

		private GameObject CreateLevelObject(int position)
		{
			GameObject numberStar = null;
			int upgradeLevel = (int)powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
			if (position <= upgradeLevel)
			{
				numberStar = (GameObject)Instantiate(upgradeLevelFull);
			}			
			return numberStar;
		}

		private void SetUpFlashingStar(bool value)
		{
			if (lastStar != null)
			{				
				if (!powerUpUpgradeModel.IsMaxUpgrade(powerUp))
				{
					Coroutiner.StartCoroutine(StarFlash(value));
				}
				else
				{
					lastStar.SetActive(true);
				}
			}
		}

		/// <summary>
		/// After one second, sets the star to value and schedules the next step with the opposite
		/// value, so the star alternates hidden and shown until the upgrade is maxed.
		/// </summary>
		IEnumerator StarFlash(bool value)
		{
			yield return new WaitForSeconds(1);
			if (!powerUpUpgradeModel.IsMaxUpgrade(powerUp))
			{
				lastStar.SetActive(value);
				SetUpFlashingStar(!value);
			}
		}

		private void MaxLevel()
		{
			if (powerUpUpgradeModel.IsMaxUpgrade(powerUp))
			{
				coinsCostLabel.text = Localization.instance.Get("completed");
				coinsCostLabel.color = TextColortUtil.ConvertColor(155, 124, 102);
				coinsCostLabel.effectStyle = UILabel.Effect.None;
				allowButton = false;
				coinsCostLabel.pivot = UIWidget.Pivot.Center;
				Vector3 pos = coinsCostLabel.transform.localPosition;
				coinsCostLabel.transform.localPosition = new Vector3(0, pos.y, pos.z);
				coinSprite.SetActive(false);
				currencyButton.SetActive(false);
			}
			else
			{		
				coinsCostLabel.pivot = UIWidget.Pivot.Left;
				Vector3 pos = coinsCostLabel.transform.localPosition;
				coinsCostLabel.transform.localPosition = new Vector3(-27, pos.y, pos.z);	
				coinsCostLabel.color = TextColortUtil.ConvertColor(255, 220, 49);
				coinsCostLabel.effectStyle = UILabel.Effect.Outline;
				coinsCostLabel.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
				coinSprite.SetActive(true);
				currencyButton.SetActive(true);	
			}
		}

		/// <summary>
		/// Skipped at max so the completed text that MaxLevel sets just before stays on the label.
		/// </summary>
		private void SetCostOfNextUpgrade()
		{			
			if (!powerUpUpgradeModel.IsMaxUpgrade(powerUp))
			{
				coinsCostLabel.text = powerUpUpgradeModel.GetCostOfNextUpgrade(powerUp).ToString();
			}
		}

		/// <summary>
		/// Acts only on a touch of currencyButton while the component is enabled, the upgrade is
		/// not maxed (allowButton) and no payment was already requested in this frame.
		/// </summary>
		private void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null)
			{
				if (enabled)
				{	
					GameObject hit = UICamera.currentTouch.current;
					if (hit == currencyButton)
					{
						if (allowButton)
						{
							if (canPress)
							{
								CurrencyButton();
							}	
						}
					}
				}
			}
		}

		/// <summary>
		/// canPress stays false until the end of the frame, so a second click in that frame sends
		/// no second payment.
		/// </summary>
		private void CurrencyButton()
		{
			canPress = false;
			Upgrade();			
			StartCoroutine(AllowPress());
		}

		IEnumerator AllowPress()
		{
			yield return new WaitForEndOfFrame();
			canPress = true;
		}

		private void Upgrade()
		{
			InternalPaymentDetails details = new InternalPaymentDetails();
			details.paymentAmount = powerUpUpgradeModel.GetCostOfNextUpgrade(powerUp);
			details.paymentType = InternalPaymentType.SoftCurrency;
			details.callbackMessage = "POWER_UP_UPGRADE_PURCHASED";
			details.showSuccessfulAlert = true;
			details.data = powerUp;
			Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", details);
		}

		public void OnDisable ()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
