/*
 * Counts down the cars still to destroy and shows the count in T_Cars_Destroy. One_Car_Destroyoed
 * lowers the count only while it is above zero, so the reward is scheduled once. Three seconds
 * after the count reaches zero, Mission_Complete pays Money_Reward through MM and calls
 * GM.levelComplete.
 */
using UnityEngine;

public class Check_Car_Destruction : MonoBehaviour {

    public int Cars_To_Destroy;

    public GameManager GM;

    public UnityEngine.UI.Text T_Cars_Destroy;
     
    public int Money_Reward;

    public Money_Manager MM;

    
    
    void Start()
    {
        T_Cars_Destroy.text = "Cars to destroy : " + Cars_To_Destroy.ToString();
    }



    // Invoked when one car destroyed
    public void One_Car_Destroyoed()
    {

        if (Cars_To_Destroy > 0)
        {

            Cars_To_Destroy -= 1;

            T_Cars_Destroy.text = "Cars to destroy : " + Cars_To_Destroy.ToString();

            if (Cars_To_Destroy <= 0)
            {

                Invoke("Mission_Complete", 3f);

            }

        }


    }
	
    void Mission_Complete()
    {

        MM.Increase_Money(Money_Reward);

        GM.levelComplete();

    }

}
