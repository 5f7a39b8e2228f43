/*
 * Tracks a car's health. Each Apply_Damage call removes Damage_Rate while the car is alive and its
 * health bar's parent is active, then rescales the bar. The first time health reaches zero, it
 * shows Explode and reports to CCD. After 0.8 s it plays the sound and pushes the car with an
 * explosion force, and 4 s later it destroys the object.
 */
using UnityEngine;

public class Car_Health : MonoBehaviour {

  
    public float Health = 100;

    public Transform Health_Bar;

    public GameObject Explode;

    public Check_Car_Destruction CCD;

    public float Damage_Rate = 10;

    public AudioSource Explosion_Sound;

    bool Is_Live = true;

    

    // Invoked by Bullet
	public void Apply_Damage()
    {

        if (Is_Live && Health_Bar.transform.parent.gameObject.activeSelf)
        {
            Health -= Damage_Rate;
        }


        if (Health_Bar)
        {
            Vector3 Temp = Health_Bar.localScale;

            // Health 100 maps to an x scale of 1; after three hits of 10 the scale is 0.7.
            Temp.x = Health * 0.01f;

            Health_Bar.localScale = Temp;

        }

       

        if (Health <= 0 && Is_Live == true)
        {
            Enable_Flames();

            Invoke("Enable_Explosion", 0.8f);

            CCD.One_Car_Destroyoed();

            Is_Live = false;
        }

        

    }

    void Enable_Flames()
    {
        Explode.SetActive(true);
    
    }


    void Enable_Explosion()
    {
        Explosion_Sound.Play();

        GetComponent<Rigidbody>().AddExplosionForce(19000, new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.8f), 10);


        Invoke("Destroy_Car", 4f);


        
    }

    void Destroy_Car()
    {
        Destroy(gameObject);
    }



}
