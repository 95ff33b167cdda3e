using IoC;
using UnityEngine;

namespace View.TreasureScreen
{
	/// <summary>
	/// One treasure of the treasure screen: its name, its description and whether the player owns it.
	/// </summary>
	public class TreasurePanelView : MonoBehaviour
	{
		[Inject]
		public TreasureScreenPresentation presentation { private get; set; }

		public GameObject owned;
		public GameObject nameText;
		public GameObject descriptionText;
		public UltimateMysteryBoxTreasure treasure;

		public void Start()
		{
			MonoInjection.Inject(this);
			nameText.GetComponent<UILabel>().text = presentation.GetTreasureName(treasure);
			descriptionText.GetComponent<UILabel>().text = presentation.GetTreasureDescription(treasure);
			Owned();
		}

		public void OnEnable()
		{
			// On first enable presentation is not injected yet; Start shows it then.
			if (presentation != null)
			{
				Owned();
			}
		}

		private void Owned()
		{
			owned.SetActive(presentation.GetDoesPlayerHaveTreasure(treasure));
		}
	}
}
