/*
 * Runs a timed waypoint mission. Update counts down from Max_Minutes plus Max_Seconds and shows
 * the time left; when time runs out it calls GM.GameOverFunc and disables itself, so this happens
 * only once. When Check_Result receives the last waypoint's ID, Mission_Complete runs one second
 * later to hide the timer, pay Money_Reward through MM and call GM.levelComplete.
 */
using UnityEngine;

public class Calculate_Result : MonoBehaviour {


    public System.Collections.Generic.List<Transform> WayPoints;

    public int Total_WayPoints;

    public int Next_WayPoint;

    public GameManager GM;

    public int Max_Minutes = 5;

    public int Max_Seconds;

    public UnityEngine.UI.Text T_Timer;

    int minutes_remaining;
    int seconds_remaining;
    float T;
    string S_Remaining;

    public int Money_Reward;

    public Money_Manager MM;
    void Start()
    {
        Total_WayPoints = WayPoints.Count;

        // Numbering starts at 1, so the final waypoint's ID equals Total_WayPoints.
        Next_WayPoint = 1;

        T = (Max_Minutes * 60) + Max_Seconds;

    }


    void Update()
    {

        if (T > 0)
        {
            T -= Time.deltaTime;

            // The cast applies to T before dividing. For T = 125.4, (int)T is 125, which gives 2
            // minutes and 5 seconds, shown as "02 : 05".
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


    public void Check_Result(int ID)
    {

        if (ID == Total_WayPoints)
        {

            Invoke("Mission_Complete", 1);


        }


    }


    void Mission_Complete()
    {
        T_Timer.gameObject.SetActive(false);

        MM.Increase_Money(Money_Reward);


        GM.levelComplete();




    }



}
