/*
 * A tenth of a second after Start, if this component is still enabled, it points the CKC_Mission_3
 * field of each listed civilian's Civilians_Health at the Civilians_Kill_Count on this object.
 */
using UnityEngine;

public class Change_Civilian_Response : MonoBehaviour {

    public System.Collections.Generic.List<GameObject> Civilians;

    int L;

    void Start()
    {
        L = Civilians.Count;

        Invoke("Apply_Now", 0.1f);

    }

    void Apply_Now()
    {
        if (enabled == true)
        {

            for (int I = 0; I < L; I++)
            {
                Civilians[I].GetComponent<Civilians_Health>().CKC_Mission_3 = GetComponent<Civilians_Kill_Count>();
            }

        }

    }


}
