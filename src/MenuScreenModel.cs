/*
 * Decides whether menu buttons still show new-content badges, using flags and a session count
 * stored through IPermanentDataService.
 */
using UnityEngine;
using IoC;

public class MenuScreenModel
{
    private const int NEW_BUTTON_COUNT = 10; 
    
    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    public bool GetMenuButtonNewContent(MenuScreenButtonTypes button)
    {
        bool newContent = permanentDataService.GetMenuButtonNewContent(button);
        if (newContent)
        {
            // A flagged button counts as new only while gameSessionsSinceUpdate is below 10. At 9
            // it returns true; at 10 it calls SetMenuButtonNewContent, the same call
            // SetNewInUpdateViewed uses to mark content as seen, and returns false.
            if (permanentDataService.gameSessionsSinceUpdate < NEW_BUTTON_COUNT)
            {
                return true;
            }
            else
            {
                permanentDataService.SetMenuButtonNewContent(button);
                return false;
            }
        }
        return false;
    }

    public bool DisplayNewInUpdate()
    {
        return permanentDataService.GetMenuButtonNewContent(MenuScreenButtonTypes.NewInUpdateV152);
    }

    public void SetNewInUpdateViewed()
    {
        permanentDataService.SetMenuButtonNewContent(MenuScreenButtonTypes.NewInUpdateV152);
    }
}
