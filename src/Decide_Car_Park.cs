/*
 * Completes a parking task. Whenever Set_Hit_1 reports the car inside the parking trigger, it
 * brakes Car, pays Money_Reward and calls GM.levelComplete; a false report only clears Hit_1.
 */
using UnityEngine;

public class Decide_Car_Park : MonoBehaviour {


    public GameManager GM;
   
    public GameObject Car;
    public int Money_Reward;
    public Money_Manager MM;

    public bool Hit_1;

    void Check_Car_Park()
    {
        if (Hit_1)
        {
            Car.GetComponent<Break_Script>().Apply_Break();

            MM.Increase_Money(Money_Reward);

            GM.levelComplete();
        }
    }


    // Invoked by Detect_Car_Park
    public void Set_Hit_1(bool B)
    {
        Hit_1 = B;

        Check_Car_Park();
    }

       
}
