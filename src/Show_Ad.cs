/*
 * Marks its object to survive scene loads. Half a second after Awake, it requests an interstitial
 * ad and stores it in Admob.interstitial. Each time scene index 2 loads, a loaded ad is shown,
 * destroyed and replaced by a new request; an ad that is still loading is left alone.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Show_Ad : MonoBehaviour {


    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        print("Initialized Ad Object");

        Invoke("Load_Now", 0.5f);
    }

    void Load_Now()
    {
        Load_Ad();
    }

    void OnLevelWasLoaded(int Level_Num)
    {

        if (Level_Num == 2)
        {
            Display_Ad();
        }
    }

    void Load_Ad()
    {
        print("Fetching Ad");
        AdRequest request = new AdRequest.Builder().Build();
        Admob.interstitial = new InterstitialAd(Admob.admobIdS);
        Admob.interstitial.LoadAd(request);

    }


    void Display_Ad()
    {
        print("Displaying Ad");

        if (Admob.interstitial.IsLoaded())
        {
            Admob.interstitial.Show();

            if (Admob.interstitial != null)
            {
                Admob.interstitial.Destroy();
            }

            Load_Ad();
        }
    }
}
