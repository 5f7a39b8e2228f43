/*
 * Marks waypoint My_Number as reached when a Car_Colliders object enters while it is CR's next
 * waypoint. It then advances Next_WayPoint, reports to Check_Result and hides itself, so waypoints
 * only count in order.
 */
using UnityEngine;

public class Validate_Trigger : MonoBehaviour {

    public int My_Number;

    public Calculate_Result CR;

    void OnTriggerEnter(Collider C)
    {

        print("Trigger by : " + C.name);

        if (C.transform.tag == "Car_Colliders" &&  My_Number == CR.Next_WayPoint)
        {

            CR.Next_WayPoint = CR.Next_WayPoint + 1;

            CR.Check_Result(My_Number);

            gameObject.SetActive(false);

        }


    }
}
