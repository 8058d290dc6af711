/*
 * Formats elapsed play time, which advances only when BirdScript calls time_spent each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class time_played : MonoBehaviour
{

    public float clock = 0;
    public Text time_clock;
    public string colon = ":";
    public float zero = 0;
    public float zero2 = 0;
    public float zero3 = 0;

    void Start()
    {
    }


    void Update()
    {
    }

    public void time_spent()
    {
        clock = clock + Time.deltaTime;
        if (clock >= 10) {
            zero3++;
            clock = clock - 10;
        }
        if (zero3 >= 6)
        {
            zero2++;
            zero3 = 0;
        }
        if (zero2 >= 10)
        {
            zero ++;
            zero2 = 0;
        }
        // After 75.5 seconds this shows 01:15.50. zero and zero2 are the minute digits, zero3 is
        // the tens of seconds and clock is the remainder.
        time_clock.text = zero.ToString() + zero2.ToString() + colon + zero3.ToString() + clock.ToString("0.00");
    }
}
