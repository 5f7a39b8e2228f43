/*
 * Counts down the civilians still to kill and shows the number in Civilians_Text. When
 * One_Civilian_Killed brings it to zero, it pays Money_Reward through MM and calls
 * GM.levelComplete.
 */
using UnityEngine;

public class Civilians_Kill_Count : MonoBehaviour {

    public GameManager GM;

    public UnityEngine.UI.Text Civilians_Text;

    public int Civilians_To_Kill = 5;

    public int Money_Reward;

    public Money_Manager MM;


    void Start()
    {

        Civilians_Text.text = "Civilians to Kill : " + Civilians_To_Kill.ToString();

    }


    public void One_Civilian_Killed()
    {

        // Kills after the count has reached zero change nothing: the reward is paid once.
        if (Civilians_To_Kill <= 0) return;

        if (Civilians_To_Kill > 0)
        {

            Civilians_To_Kill -= 1;


        }

        // The label updates on every counted kill, so with the default of 5 it reads 4, 3, 2, 1
        // and then 0.
        Civilians_Text.text = "Civilians to Kill : " + Civilians_To_Kill.ToString();

        if (Civilians_To_Kill <= 0)
        {

            MM.Increase_Money(Money_Reward);

            GM.levelComplete();

        }

    }



}
