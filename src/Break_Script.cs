/*
 * Brakes by setting the attached Rigidbody's drag to Apply_Drag; the drag stays raised until
 * Release_Break restores Default_Drag.
 */
using UnityEngine;

public class Break_Script : MonoBehaviour {


    public float Default_Drag,Apply_Drag;

	
    public void Apply_Break()
    {
        print("break_Force_Applied");

        GetComponent<Rigidbody>().drag = Apply_Drag;

    }

    public void Release_Break()
    {
        GetComponent<Rigidbody>().drag = Default_Drag;

    }
}
