/*
 * At Start, points the CCD field of each listed car's Car_Health at the Check_Car_Destruction on
 * this object.
 */
using UnityEngine;

public class Set_Cars_Params : MonoBehaviour {


    public System.Collections.Generic.List<GameObject> Cars;

	void Start () 
    {
	        
        for (int I = 0; I < Cars.Count; I++)
        {
            Cars[I].GetComponent<Car_Health>().CCD = GetComponent<Check_Car_Destruction>();
        }


	}
	

}
