/*
 * Runs the same carousel pattern as the character screen, but for cutlasses. Start fills the grid
 * with every cutlass except the Hammer type, then selects the cutlass in use. Drags and releases
 * pick the item nearest the drag panel's offset, and clicks pick the tapped item.
 * GridCutlassSelected sets the shared playerCutlass field, springs the panel, replaces the swaying
 * 3D preview and restyles the select button. Handlers and the "CUTLASS_UNLOCKED" listener are
 * added in OnEnable and removed in OnDisable, which also destroys the preview. The select button
 * passes an owned cutlass to the presentation or broadcasts a purchase request.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using IoC;

namespace View.MenuScreen
{
	public class CutlassSelectScreenView : MonoBehaviour {

		[Inject]
		public CutlassSelectScreenPresentation presentation {private get;set;}

		[Inject]
		public PlayerModel playerModel { private get;set; }
		
		[Inject]
		public PlayerCutlassModel playerCutlassModel { private get;set; }
		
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
		public GameObject cutlassTokenCurrencySprite;

		/// <summary>
		/// Last nearest item found by DisplayClosestItem; a change triggers a new selection and a
		/// tick.
		/// </summary>
		private GameObject previousClosestItem;
		/// <summary>
		/// Grid object for each listed cutlass. The Hammer never gets an entry, so lookups and hit
		/// checks only ever see the other types.
		/// </summary>
		private Dictionary<PlayerCutlass,GameObject> gridCutlasses = new Dictionary<PlayerCutlass,GameObject>();
		/// <summary>
		/// Preview model, replaced on each valid selection and destroyed in OnDisable.
		/// </summary>
		private GameObject cutlass;
		/// <summary>
		/// Highlighted cutlass, compared with playerModel.playerCutlass to pick the button state
		/// and click behaviour.
		/// </summary>
		private PlayerCutlass playerCutlass;

		/// <summary>
		/// SelectButton sets GRAY_BUTTON only for the cutlass in use, and OnClickSelectButton
		/// treats it as disabled.
		/// </summary>
		private const string GREEN_BUTTON = "GreenButtonMaster_Big";
		private const string GRAY_BUTTON = "CharacterSelection_GreyButton";

		public void Start() {
			// Injection precedes PopulateGrid because that method reads playerCutlassModel and
			// atlasModel.
			MonoInjection.Inject( this );
			PopulateGrid();
		
			// select current cutlass
			playerCutlass = playerModel.playerCutlass;
			GameObject obj = gridCutlasses[playerModel.playerCutlass];
			GridCutlassSelected(obj, 20F, true);
		}

		/// <summary>
		/// On the first enable Start has not injected playerModel yet, so the null check skips this
		/// and Start does the selection; later enables re-select the cutlass in use.
		/// </summary>
		public void OnEnable() {
			UIEventListener.Get( UICamera.genericEventHandler ).onClick += OnClickDelegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onPress += OnPressDeletegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onDrag += OnDragDeletegate;
			Messenger.AddListener<InternalPaymentDetails>( "CUTLASS_UNLOCKED", CutlassUnlocked );

			// select current cutlass
			if(playerModel != null) {
				GameObject obj = gridCutlasses[playerModel.playerCutlass];
				if(obj != null) {
					GridCutlassSelected(obj, 20F, true);
				}
			}
		}

		private void OnClickDelegate(GameObject obj) {
			// The enabled check stops the shared generic handler from driving this screen while it
			// is disabled.
			if(UICamera.currentTouch.current != null && enabled == true) {
				GameObject hit = UICamera.currentTouch.current;
				// Any hit is passed on; non-grid objects fail the membership check there, leaving
				// the button checks below to act.
				GridCutlassSelected(hit, 20F, true);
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
			// During a drag, speed 0 and no snap only move the highlight as items pass the panel.
			DisplayClosestItem(0F, false);
		}

		private void OnPressDeletegate(GameObject obj, bool press) {
			if(!press) {
				// On release, the panel springs at speed 5 to the nearest item.
				DisplayClosestItem(5F, true);
			}
		}

		/// <summary>
		/// The counter advances only for added cutlasses, so names stay consecutive, such as
		/// "1_playerCutlass" and "2_playerCutlass", even after the Hammer is skipped.
		/// </summary>
		private void PopulateGrid() {
			int cutlassCount = 0;

			foreach(PlayerCutlass cutlass in playerCutlassModel.GetAllPlayerCutlasses()) {
			
				// exclude hammer from list
				if(cutlass.type != PlayerCutlassType.Hammer) {
					GameObject obj = CreateGridCutlasses(cutlass);
					cutlassCount++;
					obj.name = cutlassCount.ToString() + "_playerCutlass";
					gridCutlasses[cutlass] = obj;
				}
			}

			// reset grid so that cutlasses are in correct position
			UIGrid uiGrid = grid.GetComponent<UIGrid>();
			uiGrid.Reposition();
		}

		/// <summary>
		/// Builds one grid cell with a drag-panel marker, a 150 by 100 tap collider and the cutlass
		/// profile sprite, both raised 50 units so the collider covers the sprite.
		/// </summary>
		private GameObject CreateGridCutlasses(PlayerCutlass gridPlayerCutlass) {
			GameObject obj = new GameObject();
			obj.transform.parent = grid.transform;
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			obj.layer = 12;
			
			// add UIDragPanelContents, used by UIDragPanel
			obj.AddComponent<UIDragPanelContents>();

			// BoxCollider means that the GameObject can be tapped
			BoxCollider boxCollider = obj.AddComponent<BoxCollider>();
			boxCollider.center = new Vector3(0.0F, 50.0F, 0f);
			boxCollider.size = new Vector3(150.0f, 100.0f, 1.0f);

			// add Cutlass
			UISprite sprite = NGUITools.AddWidget<UISprite>(obj);
			sprite.atlas = atlasModel.graphicsReferenceAtlas;
			sprite.spriteName = gridPlayerCutlass.profileResource;
			sprite.transform.localPosition = new Vector3(0.0F, 50.0F, 0.0f);
			
			return obj;
		}

		/// <summary>
		/// Validates that hit is a grid item, then runs the positioning step first because it
		/// assigns playerCutlass, which the preview, button and labels rely on.
		/// </summary>
		private void GridCutlassSelected(GameObject hit, float speed, bool snap) {
			bool validSelection = false;
			foreach(KeyValuePair<PlayerCutlass,GameObject> cutlass in gridCutlasses) {
				if(hit == cutlass.Value) {
					validSelection = true;
				}
			}
			// The tick is broadcast whether or not the hit was a grid item.
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
			if(validSelection) {
				PositionGridSetDefaultCutlass(hit, speed, snap);
				CreateSelectedCutlass();
				
				SelectButton ();
				
				// label title
				UILabel label = nameLabel.GetComponent<UILabel>();
				label.text = playerCutlassModel.GetName(playerCutlass.type);
				
				// label description
				UILabel description = descriptionLabel.GetComponent<UILabel>();
				description.text = playerCutlassModel.GetDescription(playerCutlass.type);
				
				// label special ability
				UILabel specialAbility = specialAbilityLabel.GetComponent<UILabel>();
				specialAbility.text = playerCutlassModel.GetSpecialAbility(playerCutlass.type);
			}
		}

		/// <summary>
		/// Sets every item to scale 0.8 and the hit item to 1.0, stores the hit item's cutlass in
		/// playerCutlass and its 1-based enumeration position. A hit outside the grid leaves the
		/// index at 0 and playerCutlass unchanged.
		/// </summary>
		private void PositionGridSetDefaultCutlass(GameObject hit, float speed, bool snap) {
		
			// grid sprite scale sizes
			float xyScale = 0.8f;
			float zScale = 1.0f;
			Vector3 scaleVector3 = new Vector3(xyScale, xyScale, xyScale);
			Vector3 scaleFocusVector3 = new Vector3(zScale, zScale, zScale);
			
			// loop through all of the cutlass pics and get the selected ones
			int selectedIndexCutlass = 0;
			int cutlassCount = 0;
			foreach(KeyValuePair<PlayerCutlass,GameObject> cutlass in gridCutlasses) {
				
				GameObject obj = cutlass.Value;
				// set scale
				obj.transform.localScale = scaleVector3;
				
				cutlassCount++;
				if(hit == obj) {
					// get current obj, set grow effect and record index
					obj.transform.localScale = scaleFocusVector3;
					playerCutlass = cutlass.Key;
					selectedIndexCutlass = cutlassCount;
				}
			}
			
			// calulate dragPanel/grid offset
			if(snap) {
				// grid
				UIGrid uiGrid = grid.GetComponent<UIGrid>();
				float gridCell = uiGrid.cellWidth;
				
				// get location to spring to
				float offset = gridCell - (gridCell * selectedIndexCutlass);
				Vector3 offsetVector3 = new Vector3(offset, 0, 0);
				
				// animate to selected configuration
				SpringPanel.Begin(dragPanel, offsetVector3, speed);
			}
		}

		private void DisplayClosestItem(float speed, bool snap) {
			// Items sharing an x position collapse into one key, the last one written.
			Dictionary<float,GameObject> closetItems = new Dictionary<float,GameObject>();
			foreach(KeyValuePair<PlayerCutlass,GameObject> cutlass in gridCutlasses) {
				GameObject obj = cutlass.Value;
				closetItems[obj.transform.localPosition.x] = obj;
			}
			
			GameObject closest = FindClosest(closetItems, dragPanel.transform.localPosition.x);
			if(previousClosestItem != closest) {
				GridCutlassSelected(closest, speed, snap);
				previousClosestItem = closest;
				Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.SelectTick);
			} else if(snap) {
				// When the nearest item is unchanged, a release just re-springs the panel.
				PositionGridSetDefaultCutlass(closest, speed, snap);
			}
		}
		
		/// <summary>
		/// Negates each item x to compare it with the panel x, because the panel shifts opposite to
		/// its contents. Example: items at 0, 200 and 400 with the panel at -390 give candidates 0,
		/// -200 and -400 at distances 390, 190 and 10, so key 400 is returned. Starting from
		/// candidate 0 with a strict comparison means ties keep the earlier candidate.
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
		/// Gray means the cutlass is in use, so nothing happens. An owned cutlass is sent to the
		/// presentation and the screen closes. An unowned cutlass whose payment type is not Other
		/// gets a "PURCHASE_CUTLASS" broadcast. There is no like-to-unlock branch here.
		/// </summary>
		private void OnClickSelectButton(GameObject hit) {
			
			UISprite sprite = selectButton.GetComponent<UISprite>();
			
			// make sure it's not a gray button
			if(sprite.spriteName != GRAY_BUTTON) {
				if(playerCutlass.isOwned == true && playerCutlass != playerModel.playerCutlass) {
					
					// the cutlass has been purchased broadcast to select serverside
					presentation.PlayerCutlassSelected(playerCutlass);
					PlayerCutlassSelected();
				}
				else if(playerCutlass.paymentType != InternalPaymentType.Other) {
					// send a message to purchase the cutlass
					Messenger.Broadcast<PlayerCutlass>("PURCHASE_CUTLASS", playerCutlass);
				}
			}
		}

		
		/// <summary>
		/// Listener for "CUTLASS_UNLOCKED"; the payment argument is unused.
		/// </summary>
		private void CutlassUnlocked(InternalPaymentDetails payment) {
			PlayerCutlassSelected();
		}
		
		/// <summary>
		/// Refreshes the button for playerCutlass, then leaves via "MENU_SCREEN".
		/// </summary>
		private void PlayerCutlassSelected() {
			
			SelectButton();
			
			// exit this screen
			Messenger.Broadcast("MENU_SCREEN");
		}
		
		/// <summary>
		/// Replaces the preview, gives it a starting pose with z rotation 90, and starts the
		/// endless tilt.
		/// </summary>
		private void CreateSelectedCutlass() {
			
			// remove current cutlass
			if(cutlass != null) {
				Destroy(cutlass);
			}
			
			// create cutlass
			cutlass = CreateResource(playerCutlass.resource);
			
			// set scale
			cutlass.transform.localEulerAngles = new Vector3(308F, 102F, 90F);
			cutlass.transform.localPosition = new Vector3(-0.95F, -0.05F, -0.3F);
			cutlass.transform.localScale = new Vector3(0.80f, 0.80f, 0.80f);

			FirstTilt();
		}

		/// <summary>
		/// First tilt tweens the z rotation to 115 over 1.5 seconds, then hands off to SecondTilt.
		/// The two chain through OnComplete, so the preview sways 90 to 115, 115 to 65, 65 to 115
		/// and so on, with no end.
		/// </summary>
		private void FirstTilt() {
			Vector3 hoVector3 = new Vector3(308F, 102F, 115F);
			TweenParms parms = new TweenParms().Prop("localRotation", hoVector3).Ease(EaseType.Linear).OnComplete(SecondTilt);
			HOTween.To(cutlass.transform, 1.5f, parms);
		}

		/// <summary>
		/// Swings back to z 65 over 1.5 seconds, then restarts FirstTilt.
		/// </summary>
		private void SecondTilt() {
			Vector3 hoVector3 = new Vector3(308F, 102F, 65F);
			TweenParms parms = new TweenParms().Prop("localRotation", hoVector3).Ease(EaseType.Linear).OnComplete(FirstTilt);
			HOTween.To(cutlass.transform, 1.5f, parms);
		}
		
		/// <summary>
		/// Resets the button to green defaults with the lock shown, then applies one of three
		/// states: in use (gray, selected text), owned (select text) or priced (cost and currency
		/// icon). With payment type Other, the defaults remain and the label text is left as it
		/// was.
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
			cutlassTokenCurrencySprite.SetActive(false);
			lockSprite.SetActive(true);
			
			if(playerCutlass == playerModel.playerCutlass) {
				label.text = Localization.instance.Get("playerCharacterScreenSelected");
				label.effectColor = TextColortUtil.ConvertColor(105, 97, 91);
				sprite.spriteName = GRAY_BUTTON;
				lockSprite.SetActive(false);
			} else if(playerCutlass.isOwned == true && playerCutlass != playerModel.playerCutlass) {
				label.text = Localization.instance.Get("playerCharacterScreenSelect");
				lockSprite.SetActive(false);
			} else if(playerCutlass.paymentType != InternalPaymentType.Other) {
				label.text = playerCutlass.cost.ToString();
				label.pivot = UIWidget.Pivot.Left;
				// Priced states left-pivot the label and shift it left for the currency icon.
				selectLabel.transform.localPosition = new Vector3(-25, -8, 0f);
				
				// soft currency
				if(playerCutlass.paymentType == InternalPaymentType.SoftCurrency) {
					softCurrencySprite.SetActive(true);
					label.color = TextColortUtil.ConvertColor(255, 220, 49);
					label.effectColor = TextColortUtil.ConvertColor(128, 57, 1);
				}
				
				// premium currency
				if(playerCutlass.paymentType == InternalPaymentType.PremiumCurrency) {
					premiumCurrencySprite.SetActive(true);
				}
				
				// unlock token
				if(playerCutlass.paymentType == InternalPaymentType.UnlockToken) {
					// Unlike the bamboo case on the character screen, the label keeps the left
					// pivot and position set above.
					if (playerCutlass.unlockToken == UnlockToken.CutlassToken)
					{
						cutlassTokenCurrencySprite.SetActive(true);
					}
					
					// get unlock tokens
					int tokens = unlockTokenModel.GetUnlockTokens(playerCutlass.unlockToken);
					
					// don't show more thna the max amount
					if(tokens > playerCutlass.cost) {
						tokens = playerCutlass.cost;
					}
					
					label.text = tokens.ToString() + " / " + playerCutlass.cost.ToString();
				}
				
			} 
		}

		/// <summary>
		/// Instantiates the prefab at the given resources path without a parent.
		/// </summary>
		private GameObject CreateResource(string resource) {
			GameObject character = Instantiate(Resources.Load(resource)) as GameObject;
			return character;
		}

		public void OnDisable() {
			// Removes the preview so it does not remain in the scene while the screen is hidden;
			// the next selection creates a new one.
			Destroy(cutlass);

			// remove the delegate
			Messenger.RemoveListener<InternalPaymentDetails>( "CUTLASS_UNLOCKED", CutlassUnlocked );
			UIEventListener.Get( UICamera.genericEventHandler ).onClick -= OnClickDelegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onPress -= OnPressDeletegate;
			UIEventListener.Get( UICamera.genericEventHandler ).onDrag -= OnDragDeletegate;
		}

	}
}
