/*
 * At Start, hides every gun and then shows the one at the index saved as Weapon_Type, defaulting
 * to index 0.
 */
using UnityEngine;

public class Gun_Manager : MonoBehaviour {

    public System.Collections.Generic.List<GameObject> Guns;


    void Start()
    {

        for (int I = 0; I < Guns.Count; I++)
        {

            Guns[I].SetActive(false);

        }

        Guns[PlayerPrefs.GetInt("Weapon_Type", 0)].SetActive(true);

    }



}
