/*
 * Toggles an aiming mode from UI buttons by changing the weapon camera's field of view and which
 * crosshair and Increase_Zoom overlays are shown. Start hides all three overlays and reads the
 * saved Weapon_Type preference, where the value 2 marks the weapon as a sniper. Swap_Aiming
 * alternates between Enable_Aim and Disable_Aim. Swap_Sniper_Zoom alternates the sniper view
 * between its normal and zoomed field of view.
 */
using UnityEngine;

public class Aim_Control : MonoBehaviour {


    public Camera Weapon_Camera;

    public int Default_FOV = 60;

    public int Weapon_Normal_FOV = 50;

    public int Sniper_Normal_FOV = 40;

    public int Sniper_Zoom_FOV = 25;


    public GameObject Sniper_CrossHair, Normal_CrossHair,Increase_Zoom;

    private bool IsAiming, IsZoomed;

    public bool IsSniper,Has_Gun;


	void Start () {

        Sniper_CrossHair.SetActive(false);

        Normal_CrossHair.SetActive(false);

        Increase_Zoom.SetActive(false);

        if (PlayerPrefs.GetInt("Weapon_Type", 0) == 2)
        {
            IsSniper = true;
        }
        else
        {
            IsSniper = false;
        }


        IsAiming = false;

        IsZoomed = false;

	}

    void Sniper_Zoom_Normal()
    {
        IsZoomed = false;

        Weapon_Camera.fieldOfView = Sniper_Normal_FOV;
    }

    void Sniper_Zoom_In()
    {
        IsZoomed = true;

        Weapon_Camera.fieldOfView = Sniper_Zoom_FOV;
    }


    void Weapon_Zoom_Normal()
    {
        Weapon_Camera.fieldOfView = Weapon_Normal_FOV;
    }


    // Disable Aim
    void Disable_Aim()
    {

       

        IsAiming = false;

        Weapon_Camera.fieldOfView = Default_FOV;

        Increase_Zoom.SetActive(false);

        Sniper_CrossHair.SetActive(false);

        Normal_CrossHair.SetActive(false);

        IsZoomed = false;
       
    }


    // Enable Aim
    void Enable_Aim()
    {

        // Without Has_Gun the call does nothing, so IsAiming stays false and the next Swap_Aiming
        // tries to enable aiming again.
        if (Has_Gun)
        {

            IsAiming = true;

            if (IsSniper)
            {
                Increase_Zoom.SetActive(true);

                Sniper_CrossHair.SetActive(true);

                Sniper_Zoom_Normal();
            }
            else
            {
                Normal_CrossHair.SetActive(true);

                Weapon_Zoom_Normal();
            }
        }
    }

    // Invoked from button
    public void Swap_Aiming()
    {
        if (IsAiming)
        {
            Disable_Aim();
        }
        else
        {
            Enable_Aim();
        }
    }


    // Invoked from button
    public void Swap_Sniper_Zoom()
    {
        // Nothing here checks IsAiming, so this call changes the field of view even while not
        // aiming; Disable_Aim clears IsZoomed, so the first press after re-aiming always zooms in.
        if (IsZoomed)
        {
            Sniper_Zoom_Normal();
        }
        else
        {
            Sniper_Zoom_In();
        }


    }

}
