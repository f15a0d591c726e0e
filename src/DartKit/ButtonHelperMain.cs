using UnityEngine;
using DartKit;

namespace DartKit
{
    public class ButtonHelperMain : MonoBehaviour
    {


        
        // Use this for initialization
        void Start()
        {
            

        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Passes this GameObject's name, so renaming the object changes which button is reported.
        /// </summary>
        public void Click()
        {
            BaseGameManager.buttonPress(this.gameObject.name);
        }
    }

}
