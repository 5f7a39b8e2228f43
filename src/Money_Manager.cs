/*
 * At Start, loads the saved Player_Money and shows it. Increase_Money adds an amount, saves the
 * new total to PlayerPrefs immediately and refreshes the label.
 */
using UnityEngine;

public class Money_Manager : MonoBehaviour {


    public UnityEngine.UI.Text T_Player_Money;

    public int Current_Money;

	void Start () {

        Current_Money = PlayerPrefs.GetInt("Player_Money", 0);


        T_Player_Money.text = "Money : " + Current_Money.ToString();
	
	}
	

    public void Increase_Money(int Amount)
    {

        Current_Money += Amount;

        PlayerPrefs.SetInt("Player_Money", Current_Money);
        PlayerPrefs.Save();

        T_Player_Money.text = "Money : " + Current_Money.ToString();


    }

}
