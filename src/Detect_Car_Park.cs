/*
 * Reports to DCP when a Car_Colliders object enters or leaves this trigger, passing true or false
 * to Set_Hit_1. Only triggers set to Collider_1, the enum's single value, report anything.
 */
using UnityEngine;

public class Detect_Car_Park : MonoBehaviour {

    public enum Collider_Number { Collider_1 };

    public Collider_Number ColliderNumber;

    public Decide_Car_Park DCP;


    void OnTriggerEnter(Collider C)
    {

        if (C.CompareTag("Car_Colliders") && ColliderNumber == Collider_Number.Collider_1)
        {

            DCP.Set_Hit_1(true);

        }


    }

    void OnTriggerExit(Collider C)
    {
        if (C.CompareTag("Car_Colliders") && ColliderNumber == Collider_Number.Collider_1)
        {

            DCP.Set_Hit_1(false);

        }
    }



}
