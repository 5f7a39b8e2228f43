/*
 * Runs the gun store screen. Current_Gun is the gun being browsed and Selected_Gun the one saved
 * as Weapon_Type. Next_Gun and Previous_Gun step Current_Gun with wrap-around, then refresh the
 * shown model, the Select and Using buttons, and the Buy button with its cost text. Buy deducts
 * the cost, marks the gun bought and saves the money and a baught_ key; Select_Gun saves
 * Current_Gun as the weapon. Guns, Costs and IsBought are indexed in parallel by gun number.
 */
using UnityEngine;

public class Gun_Selection : MonoBehaviour {


    public System.Collections.Generic.List<GameObject> Guns;

    public System.Collections.Generic.List<int> Costs;

    public System.Collections.Generic.List<bool> IsBought;

    public int Current_Gun, Selected_Gun;

    public int Player_Money;

    public UnityEngine.UI.Text T_Money,T_Cost;

    public GameObject Button_Select,Button_Using,Button_Buy;

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Selected_Gun = PlayerPrefs.GetInt("Weapon_Type", 0);

        Player_Money = PlayerPrefs.GetInt("Player_Money", 0);


        T_Money.text = "Money : $" + Player_Money.ToString();

        // Only indexes 1 and 2 are restored from saved keys, so IsBought[0] and any later entries
        // keep their serialized values.
        if (PlayerPrefs.GetInt("baught_1", 0) == 1)
        {

            IsBought[1] = true;

        }

        if (PlayerPrefs.GetInt("baught_2", 0) == 1)
        {

            IsBought[2] = true;


        }




        Current_Gun = Selected_Gun;


        Check_Visibility();

        Check_Select();

        Check_Purchase();

    }


    public void Buy()
    {
        // With money 500 and cost 300 the purchase succeeds and leaves 200; with less money than
        // the cost, nothing happens.
        if (Player_Money >= Costs[Current_Gun])
        {

            IsBought[Current_Gun] = true;

            Player_Money -= Costs[Current_Gun];

            T_Money.text = "Money : $" + Player_Money.ToString();

            Button_Select.SetActive(true);

            PlayerPrefs.SetInt("Player_Money", Player_Money);

            PlayerPrefs.SetInt("baught_" + Current_Gun.ToString(), 1);

            PlayerPrefs.Save();

            Check_Purchase();

        }


    }

    public void Select_Gun()
    {
        Button_Select.SetActive(false);

        Button_Using.SetActive(true);

        Selected_Gun = Current_Gun;

        PlayerPrefs.SetInt("Weapon_Type", Current_Gun);

        PlayerPrefs.Save();

    }


    public void Next_Gun()
    {

        Current_Gun++;

        // With three guns, stepping forward from index 2 wraps to 0; Previous_Gun wraps from 0 to
        // 2 the same way.
        if (Current_Gun == Guns.Count)
        {

            Current_Gun = 0;



        }

        Check_Visibility();

        Check_Select();

        Check_Purchase();

    }

    public void Previous_Gun()
    {

        Current_Gun--;

        if (Current_Gun == -1)
        {

            Current_Gun = Guns.Count - 1;


        }

        Check_Visibility();

        Check_Select();

        Check_Purchase();

    }



    // Private Functions

    void Check_Visibility()
    {

        T_Cost.text = "Cost : $" + Costs[Current_Gun].ToString();

        for (int I = 0; I < Guns.Count; I++)
        {

            if (I == Current_Gun)
            {
                Guns[I].SetActive(true);
            }
            else
            {
                Guns[I].SetActive(false);
            }


        }

    }

    void Check_Select()
    {

        // The gun in use shows Using whatever IsBought holds; another bought gun offers Select,
        // and an unbought one shows neither button.
        if (Current_Gun == Selected_Gun)
        {

            Button_Select.SetActive(false);

            Button_Using.SetActive(true);

        }
        else if (IsBought[Current_Gun])
        {
            Button_Select.SetActive(true);

            Button_Using.SetActive(false);

        }
        else
        {
            Button_Select.SetActive(false);

            Button_Using.SetActive(false);

        }

    }

    void Check_Purchase()
    {

        if (IsBought[Current_Gun])
        {

            T_Cost.gameObject.SetActive(false);

            Button_Buy.SetActive(false);

        }
        else
        {

            T_Cost.gameObject.SetActive(true);

            Button_Buy.SetActive(true);

        }

    }

    public void Load_Main_Menu()
    {

        Application.LoadLevel(0);

    }


}
