/*
 * On its first trigger contact, the bullet damages a Car_Health on the touched object, or else a
 * Civilians_Health, and then destroys itself whether or not it hit either.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {


    void OnTriggerEnter(Collider C)
    {

        if (C.GetComponent<Car_Health>())
        {
            C.GetComponent<Car_Health>().Apply_Damage();
        }
        else if (C.GetComponent<Civilians_Health>())
        {
            C.GetComponent<Civilians_Health>().Apply_Damage_By_Gun();
        }

        // A bullet hits once.
        Destroy(gameObject);

    }
}
