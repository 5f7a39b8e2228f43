/*
 * Handles a civilian's death along two paths that report to different kill counters. Each gun hit
 * removes 50 health while the health bar's parent is active, so the second hit kills; it reports
 * to CKC_Mission_3 and hides the civilian 0.1 s later. Entering a Car_Colliders trigger while the
 * bar itself is active reports to CKC_Mission_6 and hides the civilian at once. Counted ensures
 * each civilian is reported only once.
 */
using UnityEngine;

public class Civilians_Health : MonoBehaviour {

    public Transform Health_Bar;

    public Civilians_Kill_Count CKC_Mission_3, CKC_Mission_6;

    public float Health = 100;

    private float Damate_Ratio = 50;

    bool Counted;
    
    // Invoked from Bullet.cs
    public void Apply_Damage_By_Gun()
    {

        if (Health_Bar.transform.parent.gameObject.activeSelf)
        {
            print("Helath bar of " + gameObject.name + " is active");

            Health -= Damate_Ratio;

            Health_Bar.localScale = new Vector3(Health * 0.01f, 1, 1);

            if (Health <= 0 && Counted == false)
            {
                Counted = true;

                CKC_Mission_3.One_Civilian_Killed();

                Invoke("Disable_Me", 0.1f);

            }
        }

    }


    void OnTriggerEnter(Collider C)
    {

        if (C.transform.tag == "Car_Colliders")
        {
            if (Counted == false && Health_Bar.gameObject.activeSelf)
            {
                Counted = true;

                CKC_Mission_6.One_Civilian_Killed();

                gameObject.SetActive(false);
            }
        }
    }


    void Disable_Me()
    {
        gameObject.SetActive(false);
    }

}
