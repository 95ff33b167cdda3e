/*
 * Base class for screen presentations. When SCREENS_SET is broadcast, each subclass's SetScreen
 * picks its screen object and analytics name. DisplayScreen logs that name and asks the screen
 * model to make the screen active, and HideScreen deactivates it. Views register callbacks per
 * string key with RegisterPropertyUpdate, and subclasses fire them through UpdateProperty.
 */
using System.Collections.Generic;
using System;
public abstract class AbstractPresentation {
    [IoC.Inject] public ScreenModel screenModel { protected get; set; }
    [IoC.Inject] public IAnalytics analytics { protected get; set; }

    protected UnityEngine.GameObject screen { private get; set; }
    protected string analyticsScreen { private get; set; }

    public Action<string> propertyUpdate;

    private Dictionary<string, List<Action>> callbackDictionary;

    public AbstractPresentation() {
        // The listener is added in the constructor, so screen and analyticsScreen stay null until
        // SCREENS_SET arrives and SetScreen runs.
        Messenger.AddListener("SCREENS_SET", SetScreen);
    }

    protected virtual void SetScreen() {

    }

    protected virtual void DisplayScreen() {
        analytics.LogEvent(analyticsScreen);
        screenModel.SetCurrentScreenActive(screen);
    }

    protected virtual void HideScreen() {
        if (screen != null) {
            screen.SetActive(false);
        }
    }

    public void RegisterPropertyUpdate(string type, Action callback) {
        // The map is created on first registration, so an instance no view registers with never
        // allocates it.
        if (callbackDictionary == null) {
            callbackDictionary = new Dictionary<string, List<Action>>();
        }

        if (callbackDictionary.ContainsKey(type) == false) {
            callbackDictionary[type] = new List<Action>();
        }

        // Duplicates are not checked, so a callback added twice runs twice on each UpdateProperty,
        // in registration order.
        callbackDictionary[type].Add(callback);
    }

    protected void UpdateProperty(string type) {
        // A key with no registrations is ignored, so updating before any view registers does
        // nothing.
        if (callbackDictionary != null && callbackDictionary.ContainsKey(type)) {
            if (callbackDictionary[type] != null) {
                for (int i = 0; i < callbackDictionary[type].Count; i++) {
                    callbackDictionary[type][i]();
                }
            } else {
                callbackDictionary.Remove(type);
            }
        }
    }
}
