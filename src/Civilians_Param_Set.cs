/*
 * At Start, points the CKC_Mission_6 field of each civilian listed in this object's
 * Civilians_Physics_Set at the Civilians_Kill_Count on this object.
 */
using UnityEngine;

public class Civilians_Param_Set : MonoBehaviour {

    int length;

    void Start()
    {
        length = GetComponent<Civilians_Physics_Set>().Civilians.Count;

        for (int I = 0; I < length; I++)
        {
            GetComponent<Civilians_Physics_Set>().Civilians[I].GetComponent<Civilians_Health>().CKC_Mission_6 = GetComponent<Civilians_Kill_Count>();

        }
    }

}
