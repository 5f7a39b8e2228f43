/*
 * Hides Target while a collider tagged Car_Colliders is inside this trigger and shows it again
 * when such a collider leaves.
 */
using UnityEngine;

public class Arrow_Visibility_Control : MonoBehaviour {


    public GameObject Target;

    void OnTriggerEnter(Collider C)
    {

        if (C.gameObject.tag == "Car_Colliders")
        {

            Target.SetActive(false);

        }


    }

    void OnTriggerExit(Collider C)
    {

        if (C.gameObject.tag == "Car_Colliders")
        {

            Target.SetActive(true);

        }


    }


}
