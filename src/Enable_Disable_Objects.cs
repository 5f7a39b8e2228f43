using UnityEngine;

public class Enable_Disable_Objects : MonoBehaviour {


    public System.Collections.Generic.List<GameObject> Objects_Enable, Objects_Disable;

    void Start()
    {
        // Keeps the device screen awake for the whole scene.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Objects are enabled and disabled 0.2 seconds after Start, not in Start itself.
        Invoke("Set_Now", 0.2f);

    }

    void Set_Now()
    {
        for (int I = 0; I < Objects_Enable.Count; I++)
        {
            Objects_Enable[I].SetActive(true);
        }

        for (int I = 0; I < Objects_Disable.Count; I++)
        {
            Objects_Disable[I].SetActive(false);
        }

    }

}
