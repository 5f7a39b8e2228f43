/*
 * Resets Time.timeScale to 1 and starts loading the Store scene asynchronously.
 */
using UnityEngine;

public class Open_Store : MonoBehaviour {
	

               
        public void Load_Store()
        {
        Time.timeScale = 1;

        Application.LoadLevelAsync("Store");
        
        }


}
