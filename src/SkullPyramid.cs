using System;
using UnityEngine;
[Serializable]
public class SkullPyramid : MonoBehaviour
{
    public int myRange;
    public int mySwitch;
    public GameObject mySpawnPoint1;
    public GameObject mySkellyPlayer;
    public SkullPyramid()
    {
        myRange = 40;
        mySwitch = 0;
    }
    public void Update()
    {
        // Throws when no "Player" exists, which includes after this script destroys it.
        GameObject gameObject = GameObject.FindWithTag("Player");
        float num = Vector3.Distance(transform.position, gameObject.transform.position);
        PrayScript prayScript = (PrayScript)gameObject.GetComponent("PrayScript");
        // Requires player within myRange, active prayer, no timeout, at least 10 on myPrayTimer
        // and no earlier swap.
        if (!(num > myRange) && prayScript.myPrayerSwitch == 1 && prayScript.myPrayerTimeOut == 0 && mySwitch == 0 && !(prayScript.myPrayTimer < 10))
        {
            Instantiate(mySkellyPlayer, mySpawnPoint1.transform.position, Quaternion.identity);
            // mySwitch blocks a second skeleton spawn even if a new Player appears.
            Destroy(gameObject);
            mySwitch = 1;
        }
    }
    public void Main()
    {
    }
}
