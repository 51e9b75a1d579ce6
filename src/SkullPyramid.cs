/*
 * Replaces the player with a spawned mySkellyPlayer once, when the player has prayed long enough
 * near this object.
 */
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
        GameObject player = GameObject.FindWithTag("Player");
        float distance = Vector3.Distance(transform.position, player.transform.position);
        PrayScript prayScript = (PrayScript)player.GetComponent("PrayScript");
        // All five conditions must hold: distance within myRange (40 by default), prayer flag 1,
        // prayer timeout 0, pray timer at least 10, and not yet triggered.
        if (distance <= myRange && prayScript.myPrayerSwitch == 1 && prayScript.myPrayerTimeOut == 0 && mySwitch == 0 && prayScript.myPrayTimer >= 10)
        {
            Instantiate(mySkellyPlayer, mySpawnPoint1.transform.position, Quaternion.identity);
            Destroy(player);
            // This latch allows only one spawn, even if a later Player-tagged object meets the
            // same conditions.
            mySwitch = 1;
        }
    }
    public void Main()
    {
    }
}
