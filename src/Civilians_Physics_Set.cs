/*
 * A tenth of a second after Start, gives each listed civilian a kinematic, gravity-free Rigidbody
 * and makes its collider a trigger, so it receives trigger events such as the car contact handled
 * in Civilians_Health.
 */
using UnityEngine;

public class Civilians_Physics_Set : MonoBehaviour {

    public System.Collections.Generic.List<GameObject> Civilians;


    void Start()
    {
        Invoke("Apply_Now", 0.1f);
    }


    void Apply_Now()
    {
        for (int I = 0; I < Civilians.Count; I++)
        {

            Civilians[I].AddComponent("Rigidbody");

            Civilians[I].GetComponent<Rigidbody>().isKinematic = true;

            Civilians[I].GetComponent<Collider>().isTrigger = true;

            Civilians[I].GetComponent<Rigidbody>().useGravity = false;

        }



    }


}
