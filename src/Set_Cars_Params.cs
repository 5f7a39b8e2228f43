using UnityEngine;

public class Set_Cars_Params : MonoBehaviour {


    public System.Collections.Generic.List<GameObject> Cars;

	void Start () 
    {
	        
        int Len = Cars.Count;

        for (int I = 0; I < Len; I++)
        {
            // Every listed car reports its destruction to this object's Check_Car_Destruction.
            Cars[I].GetComponent<Car_Health>().CCD = GetComponent<Check_Car_Destruction>();
        }


	}
	

}
