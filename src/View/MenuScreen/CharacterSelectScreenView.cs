/*
 * Drives a horizontally scrolling carousel for choosing the player character. Start fills a grid
 * with one tappable profile sprite per character from the injected models, then selects the
 * character already in use. Clicks, presses and drags arrive through NGUI's generic event handler,
 * subscribed in OnEnable and removed in OnDisable: drags and releases pick the item nearest the
 * drag panel's offset, and clicks pick the tapped item. Every selection goes through
 * GridPirateSelected, which sets the shared playerCharacter field, springs the panel, swaps the 3D
 * preview model and restyles the select button. The select button then passes an owned character
 * to the presentation or broadcasts a purchase or like request, and "CHARACTER_UNLOCKED" messages
 * close the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using IoC;


namespace View.MenuScreen
{
	public class CharacterSelectScreenView : MonoBehaviour {

		[Inject]
		public CharacterSelectScreenPresentation presentation {private get;set;}
		
		[Inject] 
		public PlayerModel playerModel { private get;set; }

		[Inject]
		public PlayerCharactersModel playerCharactersModel { private get;set; }

		[Inject]
		public UnlockTokenModel unlockTokenModel { private get;set; }

		[Inject]
		public AtlasModel atlasModel { private get;set; }

		[Inject]
		public IAnalytics analytics { private get;set; }

		public GameObject grid;
		public GameObject dragPanel;
		public GameObject menuButton;
		public GameObject selectLabel;
		public GameObject nameLabel;
		public GameObject descriptionLabel;
		public GameObject specialAbilityLabel;
		public GameObject selectButton;
		public GameObject encyclopediaButton;
		public GameObject selectedAnchor;
		public GameObject softCurrencySprite;
		public GameObject premiumCurrencySprite;
		public GameObject lockSprite;
		public GameObject bambooTokenCurrencySprite;

		/// <summary>
		/// Grid item chosen by the last drag or release. DisplayClosestItem compares against it so
		/// that selection and sound happen only when the nearest item changes.
		/// </summary>
		private GameObject previousClosestItem;
		/// <summary>
		/// Maps each character to its grid GameObject. It is filled once in PopulateGrid and then
		/// used both to check whether a hit is a grid item and, through the values' x positions, to
		/// find the item under the panel.
		/// </summary>
		private Dictionary<PlayerCharacter,GameObject> gridCharacters = new Dictionary<PlayerCharacter,GameObject>();
		/// <summary>
		/// 3D preview model of the highlighted character, destroyed and replaced on every valid
		/// selection.
		/// </summary>
		private GameObject character;
		/// <summary>
		/// Character currently highlighted on screen, which can differ from
		/// playerModel.playerCharacter, the one in use. SelectButton and OnClickSelectButton
		/// compare the two.
		/// </summary>
		private PlayerCharacter playerCharacter;

		/// <summary>
		/// Sprite names double as state: OnClickSelectButton ignores clicks while the button shows
		/// GRAY_BUTTON, and SelectButton sets that only for the character already in use.
		/// </summary>
		private const string GREEN_BUTTON = "GreenButtonMaster_Big";
		private const string GRAY_BUTTON = "CharacterSelection_GreyButton";
		
		public void Start() {
			// Injection must run before PopulateGrid, which reads playerCharactersModel and
			// atlasModel.
			MonoInjection.Inject( this );
			PopulateGrid();

			// select current character
			playerCharacter = playerModel.playerCharacter;
			GameObject obj = gridCharacters[playerModel.playerCharacter];
			// Speed 20 with snap true springs the panel quickly to the character in use.
			GridPirateSelected(obj, 20F, true);
		}

		/// <summary>
		/// Unity calls OnEnable before Start, so on the first enable playerModel is not injected
		/// yet and the null check below skips selection; Start covers that case, and later
		/// re-enables re-select the character in use.
		/// </summary>
		public void OnEnable() {
			UIEventListener.Get( UICamera.genericEventHandler ).onClick += OnClickDelegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onPress += OnPressDeletegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onDrag += OnDragDeletegate;
			Messenger.AddListener<InternalPaymentDetails>( "CHARACTER_UNLOCKED", CharacterUnlocked );

			// select current character
			if(playerModel != null) {
				GameObject obj = gridCharacters[playerModel.playerCharacter];
				if(obj != null) {
					GridPirateSelected(obj, 20F, true);
				}
			}
		}

		private void OnClickDelegate(GameObject obj) {
			// The enabled check keeps these shared-handler callbacks from acting while the
			// component is disabled.
			if(UICamera.currentTouch.current != null && enabled == true) {
				GameObject hit = UICamera.currentTouch.current;
				// Called for every hit. GridPirateSelected ignores objects that are not grid
				// items, so button taps fall through to the checks below.
				GridPirateSelected(hit, 20F, true);
				if(hit == selectButton) {
					OnClickSelectButton(hit);
				}
				if(hit == menuButton) {
					Messenger.Broadcast("MENU_SCREEN");
				}
				if(hit == encyclopediaButton) {
					Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
				}
			}
		}

		private void OnDragDeletegate(GameObject obj, Vector2 delta) {
			// While dragging, speed 0 and no snap only update the highlighted item as items pass
			// under the panel, without springing.
			DisplayClosestItem(0F, false);
		}

		private void OnPressDeletegate(GameObject obj, bool press) {
			if(!press) {
				// On release, snap is true, so the panel springs at speed 5 to centre the nearest
				// item.
				DisplayClosestItem(5F, true);
			}
		}

		/// <summary>
		/// Objects are named from 1 in model order, such as "1_playerCharacter" and
		/// "2_playerCharacter"; Reposition then lays the children out in grid cells.
		/// </summary>
		private void PopulateGrid() {
			int pirateCount = 0;

			foreach(PlayerCharacter pirate in playerCharactersModel.GetAllPlayerCharacters()) {

				GameObject obj = CreateGridPirate(pirate);
				pirateCount++;
				obj.name = pirateCount.ToString() + "_playerCharacter";
				gridCharacters[pirate] = obj;
			}

			// reset grid so that pirates are in correct position
			UIGrid uiGrid = grid.GetComponent<UIGrid>();
			uiGrid.Reposition();
		}

		/// <summary>
		/// Builds one empty grid cell holding a drag-panel marker, a tap collider and the
		/// character's profile sprite from the reference atlas.
		/// </summary>
		private GameObject CreateGridPirate(PlayerCharacter gridPlayerCharacter) {
			GameObject obj = new GameObject();
			obj.transform.parent = grid.transform;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			obj.layer = 12;

			// add UIDragPanelContents, used by UIDragPanel
			obj.AddComponent<UIDragPanelContents>();

			// BoxCollider means that the GameObject can be tapped
			BoxCollider boxCollider = obj.AddComponent<BoxCollider>();
			// Collider and sprite are both raised 50 units, so the 150 by 100 tap area sits over
			// the sprite.
			boxCollider.center = new Vector3(0.0F, 50.0F, -1.0f);
			boxCollider.size = new Vector3(150.0f, 100.0f, 1.0f);

			// add Pirate
			UISprite sprite = NGUITools.AddWidget<UISprite>(obj);
			sprite.atlas = atlasModel.graphicsReferenceAtlas;
			sprite.spriteName = gridPlayerCharacter.profileResource;
			sprite.transform.localPosition = new Vector3(0.0F, 50.0F, 0.0f);

			return obj;
		}

		/// <summary>
		/// Entry point for every selection. Because hit may be any tapped object, it first checks
		/// membership in gridCharacters. PositionGridSetDefaultPirate must run first because it
		/// sets playerCharacter, which the preview, button and labels below all read.
		/// </summary>
		private void GridPirateSelected(GameObject hit, float speed, bool snap) {
			bool validSelection = false;
			foreach(KeyValuePair<PlayerCharacter,GameObject> pirate in gridCharacters) {
				if(hit == pirate.Value) {
					validSelection = true;
				}
			}
			// The tick plays on every call, including taps on objects outside the grid.
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
			if(validSelection) {
				PositionGridSetDefaultPirate(hit, speed, snap);
				CreateSelectedPirate();

				SelectButton ();

				// label title
				UILabel label = nameLabel.GetComponent<UILabel>();
				label.text = playerCharactersModel.GetName(playerCharacter.playerCharacterType);

				// label description
				UILabel description = descriptionLabel.GetComponent<UILabel>();
				description.text = playerCharactersModel.GetDescription(playerCharacter.playerCharacterType);

				// label special ability
				UILabel specialAbility = specialAbilityLabel.GetComponent<UILabel>();
				specialAbility.text = playerCharactersModel.GetSpecialAbility(playerCharacter.playerCharacterType);
			}
		}

		/// <summary>
		/// Scales every item to 0.8 and the hit item to 1.0, then records the hit item's character
		/// in playerCharacter and its 1-based position in the dictionary's enumeration order. If
		/// hit is not a grid item, the index stays 0 and playerCharacter is unchanged.
		/// </summary>
		private void PositionGridSetDefaultPirate(GameObject hit, float speed, bool snap) {
			
			// grid sprite scale sizes
			float xyScale = 0.8f;
			float zScale = 1.0f;
			Vector3 scaleVector3 = new Vector3(xyScale, xyScale, xyScale);
			Vector3 scaleFocusVector3 = new Vector3(zScale, zScale, zScale);

			// loop through all of the pirate pics and get the selected ones
			int selectedIndexPirate = 0;
			int pirateCount = 0;
			foreach(KeyValuePair<PlayerCharacter,GameObject> pirate in gridCharacters) {

				GameObject obj = pirate.Value;
				// set scale
				obj.transform.localScale = scaleVector3;

				pirateCount++;
				if(hit == obj) {
					// get current obj, set grow effect and record index
					obj.transform.localScale = scaleFocusVector3;
					playerCharacter = pirate.Key;
					selectedIndexPirate = pirateCount;
				}
			}

			// calulate dragPanel/grid offset
			if(snap) {
				// grid
				UIGrid uiGrid = grid.GetComponent<UIGrid>();
				float gridCell = uiGrid.cellWidth;

				// get location to spring to
				float offset = gridCell - (gridCell * selectedIndexPirate);
				Vector3 offsetVector3 = new Vector3(offset, 0, 0);
			
				// animate to selected configuration
				SpringPanel.Begin(dragPanel, offsetVector3, speed);
			}
		}

		/// <summary>
		/// Keys are item x positions, so two items at the same x would keep only the last one.
		/// </summary>
		private void DisplayClosestItem(float speed, bool snap) {
			Dictionary<float,GameObject> closetItems = new Dictionary<float,GameObject>();
			foreach(KeyValuePair<PlayerCharacter,GameObject> pirate in gridCharacters) {
				GameObject obj = pirate.Value;
				closetItems[obj.transform.localPosition.x] = obj;
			}

			GameObject closest = FindClosest(closetItems, dragPanel.transform.localPosition.x);
			if(previousClosestItem != closest) {
				GridPirateSelected(closest, speed, snap);
				previousClosestItem = closest;
				Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
			} else if(snap) {
				PositionGridSetDefaultPirate(closest, speed, snap);
			}
		}

		/// <summary>
		/// The panel moves opposite to its contents, so each item's x is negated before it is
		/// compared with the panel's x. Example: items at 0, 160 and 320 with the panel at -170
		/// give candidates 0, -160 and -320 at distances 170, 10 and 150, so key 160 is returned.
		/// The search starts from candidate 0 and uses a strict comparison, so ties keep the
		/// earlier candidate.
		/// </summary>
		private GameObject FindClosest(Dictionary<float,GameObject> positions, float dragPanelX){
			float closestValue = 0;
			foreach(KeyValuePair<float,GameObject> entry in positions) {
				float testValue = -entry.Key;
				if(Mathf.Abs(testValue - dragPanelX) < Mathf.Abs(closestValue - dragPanelX)) {
					closestValue = testValue;
				}
			}
			float closestKey = -closestValue;
			return positions[closestKey];
		}

		/// <summary>
		/// Does nothing while the button is gray. Otherwise, an owned character that is not in use
		/// goes to the presentation and the screen closes. An unowned character whose payment type
		/// is not Other triggers a purchase message, and failing that, a socialLikeToUnlock
		/// character triggers a like message.
		/// </summary>
		private void OnClickSelectButton(GameObject hit) {

			UISprite sprite = selectButton.GetComponent<UISprite>();

			// make sure it's not a gray button
			if(sprite.spriteName != GRAY_BUTTON) {
				if(playerCharacter.isOwned == true && playerCharacter != playerModel.playerCharacter) {

					// the pirate has been purchased broadcast to select serverside
					presentation.PlayerCharacterSelected(playerCharacter);
					PlayerCharacterSelected();
				}
				else if(playerCharacter.paymentType != InternalPaymentType.Other) {
					// send a message to purchase the character
					Messenger.Broadcast<PlayerCharacter>("PURCHASE_CHARACTER", playerCharacter);
				} else if (playerCharacter.socialLikeToUnlock) {
					Messenger.Broadcast<PlayerCharacter>("FACEBOOK_LIKE_CHARACTER", playerCharacter);
				}
			}
		}

		/// <summary>
		/// Reached through the "CHARACTER_UNLOCKED" listener added in OnEnable; the payment details
		/// are not read.
		/// </summary>
		private void CharacterUnlocked(InternalPaymentDetails payment) {
			PlayerCharacterSelected();
		}

		/// <summary>
		/// Refreshes the button for playerCharacter, then broadcasts "MENU_SCREEN" to leave.
		/// </summary>
		private void PlayerCharacterSelected() {

			SelectButton();

			// exit this screen
			Messenger.Broadcast("MENU_SCREEN");
		}

		/// <summary>
		/// Destroying the previous model first keeps a single preview under selectedAnchor.
		/// </summary>
		private void CreateSelectedPirate() {

			// remove current pirate
			if(character != null) {
				Destroy(character);
			}

			// create pirate
			character = CreatePirate(playerCharacter, selectedAnchor.transform);

			// set scale
			float pirateScale = 250f;
			character.transform.localEulerAngles = Vector3.zero;
			character.transform.localScale = new Vector3(pirateScale, pirateScale, pirateScale);
			character.transform.localPosition = new Vector3(-67.15865F, -68F, -218.4163F);

			// select char animation
			Messenger.Broadcast<PlayerAnimation, GameObject>("PLAY_CHARACTER_ANIMATION", PlayerAnimation.CharacterSelect, character);
		}

		/// <summary>
		/// Resets the label, colours, position and icons to green defaults, then applies one state:
		/// in use (gray, selected text, no lock), owned (select text, no lock), priced (cost with
		/// its currency icon, lock shown) or like-to-unlock. With payment type Other and no like
		/// flag, the defaults stay, the lock is visible and the label text is left as it was.
		/// </summary>
		private void SelectButton() {

			UISprite sprite = selectButton.GetComponent<UISprite>();
			UILabel label = selectLabel.GetComponent<UILabel>();
			label.pivot = UIWidget.Pivot.Center;
			label.color = TextColortUtil.ConvertColor(255, 255, 255);
			label.effectColor = TextColortUtil.ConvertColor(31, 107, 0);
			selectLabel.transform.localPosition = new Vector3(0, -8, 0f);

			sprite.spriteName = GREEN_BUTTON;
			softCurrencySprite.SetActive(false);
			premiumCurrencySprite.SetActive(false);
			bambooTokenCurrencySprite.SetActive(false);
			lockSprite.SetActive(true);

			if(playerCharacter == playerModel.playerCharacter) {
				label.text = Localization.instance.Get("playerCharacterScreenSelected");
				label.effectColor = TextColortUtil.ConvertColor(105, 97, 91);
				sprite.spriteName = GRAY_BUTTON;
				lockSprite.SetActive(false);
			} else if(playerCharacter.isOwned == true && playerCharacter != playerModel.playerCharacter) {
				label.text = Localization.instance.Get("playerCharacterScreenSelect");
				lockSprite.SetActive(false);
			} else if(playerCharacter.paymentType != InternalPaymentType.Other) {
				label.text = playerCharacter.cost.ToString();
				// Priced states left-pivot the label and shift it left so the currency icon fits
				// beside it.
				label.pivot = UIWidget.Pivot.Left;
				selectLabel.transform.localPosition = new Vector3(-25, -8, 0f);

				// soft currency
				if(playerCharacter.paymentType == InternalPaymentType.SoftCurrency) {
					softCurrencySprite.SetActive(true);
					label.color = TextColortUtil.ConvertColor(255, 220, 49);
					label.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
				}

				// premium currency
				if(playerCharacter.paymentType == InternalPaymentType.PremiumCurrency) {
					premiumCurrencySprite.SetActive(true);
				}

				// unlock token
				if(playerCharacter.paymentType == InternalPaymentType.UnlockToken) {

					if (playerCharacter.unlockToken == UnlockToken.BambooToken)
					{
						bambooTokenCurrencySprite.SetActive(true);
						// Bamboo tokens move the label further left and re-centre it, overriding
						// the left pivot set above.
						selectLabel.transform.localPosition = new Vector3(-110, -8, 0f);
						label.pivot = UIWidget.Pivot.Center;
					}

					// get unlock tokens
					int tokens = unlockTokenModel.GetUnlockTokens(playerCharacter.unlockToken);

					// don't show more thna the max amount
					if(tokens > playerCharacter.cost) {
						tokens = playerCharacter.cost;
					}

					label.text = tokens.ToString() + " / " + playerCharacter.cost.ToString();
				}

			} else if(playerCharacter.socialLikeToUnlock) {
				label.text = Localization.instance.Get("playerCharacterScreenLike");
			}
		}

		private GameObject CreatePirate(PlayerCharacter pirate, Transform parent) {
			// Loads the prefab from the character's resource path and parents it;
			// CreateSelectedPirate sets the local pose afterwards.
			GameObject character = Instantiate(Resources.Load(pirate.resource)) as GameObject;
			character.transform.parent = parent;

			// Broadcast each time a preview model is created.
			Messenger.Broadcast("HIDE_PISTOL");

			return character;
		}

		/// <summary>
		/// Mirrors OnEnable so the handlers do not stay attached to the shared generic event
		/// handler while the screen is hidden, and are not added twice on the next enable.
		/// </summary>
		public void OnDisable() {
			// remove the delegate
			Messenger.RemoveListener<InternalPaymentDetails>( "CHARACTER_UNLOCKED", CharacterUnlocked );
			UIEventListener.Get( UICamera.genericEventHandler ).onClick -= OnClickDelegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onPress -= OnPressDeletegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onDrag -= OnDragDeletegate;
		}
	}

}
