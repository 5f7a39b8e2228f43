/*
 * Counts down from Max_Minutes plus Max_Seconds and shows the time left in T_Timer each frame.
 * Once time reaches zero, it calls GM.GameOverFunc and disables itself, so the call happens only
 * once.
 */
using UnityEngine;

public class Timer_Script : MonoBehaviour 
{
    public int Max_Minutes = 5;

    public int Max_Seconds;

    public GameManager GM;

    public UnityEngine.UI.Text T_Timer;

    int minutes_remaining;
    int seconds_remaining;
    float T;
    string S_Remaining;

    void Start()
    {

        T = (Max_Minutes * 60) + Max_Seconds;
    }


    void Update()
    {

        if (T > 0)
        {
            T -= Time.deltaTime;

            // With T = 59.9, (int)T is 59, so minutes is 0 and seconds is 59, shown as "00 : 59".
            minutes_remaining = (int)T / 60;
            seconds_remaining = (int)T - (minutes_remaining * 60);

            if (seconds_remaining > 9)
            {
                S_Remaining = seconds_remaining.ToString();
            }
            else
            {
                S_Remaining = "0" + seconds_remaining.ToString();
            }

            T_Timer.text = ("Time Remaining [ 0" + minutes_remaining.ToString() + " : " + S_Remaining + " ]");

        }
        else
        {
            GM.GameOverFunc();

            enabled = false;

        }

    }



}
