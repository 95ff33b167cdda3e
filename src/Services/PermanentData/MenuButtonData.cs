/*
 * Tracks per menu button whether it still shows new content: the key is the prefix plus the button
 * name, a stored 1 marks the content as seen, and any other value reads as new.
 */
namespace Services.PermanentData
{
	public class MenuButtonData
	{
		[Inject]
		public IStoreDataService storeDataService {private get; set;}

		private const string MENU_BUTTONS_NEW = "MenuButtonsNew";

		public bool GetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			return storeDataService.GetInt(MENU_BUTTONS_NEW + button.ToString()) != 1;
		}
		
		public void SetMenuButtonNewContent(MenuScreenButtonTypes button)
		{
			storeDataService.SetInt(MENU_BUTTONS_NEW + button.ToString(), 1);
		}
	}
}
