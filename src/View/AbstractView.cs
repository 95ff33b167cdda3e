/*
 * Base for clickable screen views. Start injects dependencies, and while the view is enabled it
 * listens to the generic NGUI click event and passes the touched object to the subclass's OnClick.
 */
using UnityEngine;

namespace View
{
    public abstract class AbstractView : MonoBehaviour
    {
        public virtual void Start()
        {
            MonoInjection.Inject(this);
        }

        public virtual void OnEnable()
        {
            // Added here and removed in OnDisable, so overrides must call these base methods.
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }
        
        void OnClickDelegate(GameObject obj)
        {
            if (UICamera.currentTouch.current != null)
            {
                if(this.enabled == true) 
                {
                    GameObject clicked = UICamera.currentTouch.current;
                    OnClick(clicked);
                }
            }
        }
        
        public virtual void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }

        protected abstract void OnClick(GameObject hit);
    }
}
