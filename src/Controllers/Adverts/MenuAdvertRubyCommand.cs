/*
 * When Morethen24Hours returns true, sets the menu ruby advert flag and broadcasts
 * DISPLAY_MENU_ADVERT_RUBY.
 */
using UnityEngine;
using IoC;

namespace Controllers.Adverts
{
	public class MenuAdvertRubyCommand : Command.ICommand
	{
		[Inject]public Models.Adverts.AdvertModel advertModel { private get; set; }

		public void Execute()
		{
			if(advertModel.Morethen24Hours())
			{
				advertModel.displayMenuRubyAdvert = true;
				Messenger.Broadcast("DISPLAY_MENU_ADVERT_RUBY");
			}
		}
	}
}
