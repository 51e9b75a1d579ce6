/*
 * Rolls eight sigil textures once, as soon as a Player-tagged object exists, and keeps them in the
 * eight slot fields. Update first fills every slot from myBaseSigils. It then applies a fixed
 * sequence of override layers, each gated by a flag or by a depression, corruption or hunger
 * reading taken from components on the player. Later layers overwrite earlier ones, so the
 * stricter thresholds near the end win. myTotalSwitch latches the result until it is set back to
 * 0.
 */
using System;
using UnityEngine;
[Serializable]
public class SigilMasterList : MonoBehaviour
{
    /// <summary>
    /// The eight output slots. Each roll writes all of them from the base pool, and the override
    /// layers then replace selected ones.
    /// </summary>
    public Texture2D mySigilSlot1;
    public Texture2D mySigilSlot2;
    public Texture2D mySigilSlot3;
    public Texture2D mySigilSlot4;
    public Texture2D mySigilSlot5;
    public Texture2D mySigilSlot6;
    public Texture2D mySigilSlot7;
    public Texture2D mySigilSlot8;
    /// <summary>
    /// Scratch index reused by every draw in Update, so after a roll it only reflects the last draw
    /// made.
    /// </summary>
    public int myRandomNumber;
    public int myRandomSwitch;
    public int myRandomPop;
    /// <summary>
    /// When this is 1 at roll time, slots 2, 3, 4, 5 and 8 are redrawn from myDescriptionSigils.
    /// The roll does not clear it, so it applies to every roll while set.
    /// </summary>
    public int myTestSwitch;
    /// <summary>
    /// When this is 1 at roll time, slots 1, 3, 5, 6 and 7 are redrawn from myDescriptionSigils.
    /// Update clears it after the roll, so it affects a single roll.
    /// </summary>
    public int myAttackSwitch;
    public int myResetSwitch;
    public float myResetCounter;
    /// <summary>
    /// The base pool must hold at least one texture. Each conditional pool must have exactly the
    /// length its block checks, or that layer is skipped: low depression 5, low corruption 6, low
    /// hunger 2, high depression 7, high corruption 6, high hunger 5, total corruption 16.
    /// </summary>
    public Texture2D[] myBaseSigils;
    public Texture2D[] myDescriptionSigils;
    public Texture2D[] myDepressLowSigils;
    public Texture2D[] myCorruptLowSigils;
    public Texture2D[] myHungerLowSigils;
    public Texture2D[] myDepressHighSigils;
    public Texture2D[] myCorruptHighSigils;
    public Texture2D[] myHungerHighSigils;
    public Texture2D[] myCorruptTotalSigils;
    /// <summary>
    /// Roll latch: 0 means the next Update with a player present rolls all slots, and 1 leaves the
    /// slots as they are.
    /// </summary>
    public int myTotalSwitch;
    /// <summary>
    /// Unity applies serialized Inspector values after construction, so these zeros only stand for
    /// components that have no saved values.
    /// </summary>
    public SigilMasterList()
    {
        myRandomNumber = 0;
        myRandomSwitch = 0;
        myRandomPop = 0;
        myTestSwitch = 0;
        myAttackSwitch = 0;
        myResetSwitch = 0;
        myResetCounter = 0;
        myTotalSwitch = 0;
    }
    public void Start()
    {
        // This replaces any serialized myDescriptionSigils array with eight entries that stay null
        // until something assigns them.
        myDescriptionSigils = new Texture2D[8];
    }
    public void Update()
    {
        // The player is searched for every frame. With no Player-tagged object nothing happens and
        // myTotalSwitch stays 0, so the roll waits for the player to appear.
        GameObject player = GameObject.FindWithTag("Player");
        if (player != null)
        {
            // Any of these components may be null. Each layer checks its own component, so a
            // missing one only disables the layers that read it.
            HungerScript hungerScript = (HungerScript)player.GetComponent("HungerScript");
            DepressionSystem depressionSystem = (DepressionSystem)player.GetComponent("DepressionSystem");
            GUICounter guiCounter = (GUICounter)player.GetComponent("GUICounter");
            if (myTotalSwitch == 0)
            {
                // The integer Random.Range excludes its upper bound, so each index falls in
                // 0..Length-1. Slots draw independently, so the same texture can appear in several
                // slots.
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot1 = myBaseSigils[myRandomNumber];
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot2 = myBaseSigils[myRandomNumber];
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot3 = myBaseSigils[myRandomNumber];
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot4 = myBaseSigils[myRandomNumber];
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot5 = myBaseSigils[myRandomNumber];
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot6 = myBaseSigils[myRandomNumber];
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot7 = myBaseSigils[myRandomNumber];
                myRandomNumber = UnityEngine.Random.Range(0, myBaseSigils.Length);
                mySigilSlot8 = myBaseSigils[myRandomNumber];
                if (myTestSwitch == 1)
                {
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot2 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot3 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot4 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot5 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot8 = myDescriptionSigils[myRandomNumber];
                }
                // Depression of 30 or less. A value of 10 or less also meets this, so the
                // high-depression layer further down runs after this one and can overwrite the
                // same slots.
                if (depressionSystem != null && depressionSystem.myDepression <= 30 && myDepressLowSigils.Length == 5)
                {
                    // This draws 0 to 4. Only 1, 2 and 3 change slots, so the layer fires 3 times
                    // in 5, and a draw of 0 or 4 keeps the base slots.
                    myRandomNumber = UnityEngine.Random.Range(0, myDepressLowSigils.Length);
                    if (myRandomNumber == 1)
                        mySigilSlot8 = myDepressLowSigils[3];
                    if (myRandomNumber == 2)
                    {
                        mySigilSlot1 = myDepressLowSigils[1];
                        mySigilSlot3 = myDepressLowSigils[2];
                    }
                    if (myRandomNumber == 3)
                    {
                        mySigilSlot4 = myDepressLowSigils[0];
                        mySigilSlot5 = myDepressLowSigils[2];
                        mySigilSlot2 = myDepressLowSigils[1];
                    }
                }
                // Corruption of 80 or more. At 140 and 180 the later corruption layers also run
                // and overwrite on top of this one.
                if (guiCounter != null && guiCounter.myCorruption >= 80 && myCorruptLowSigils.Length == 6)
                {
                    // The bound is fixed at 4 rather than the pool length. A draw of 0 leaves the
                    // slots alone, so three rolls in four apply an override.
                    myRandomNumber = UnityEngine.Random.Range(0, 4);
                    if (myRandomNumber == 1)
                        mySigilSlot1 = myCorruptLowSigils[3];
                    if (myRandomNumber == 2)
                        mySigilSlot1 = myCorruptLowSigils[0];
                    if (myRandomNumber == 3)
                    {
                        mySigilSlot4 = myCorruptLowSigils[1];
                        mySigilSlot5 = myCorruptLowSigils[4];
                    }
                }
                // Hunger gauge below 150. Below 70 the high-hunger layer also runs later and
                // replaces every slot.
                if (hungerScript != null && hungerScript.myHungerGauge < 150 && myHungerLowSigils.Length == 2)
                {
                    // This follows the same 3-in-4 pattern. Outcome 3 puts the same texture into
                    // both slot 3 and slot 7.
                    myRandomNumber = UnityEngine.Random.Range(0, 4);
                    if (myRandomNumber == 1)
                        mySigilSlot1 = myHungerLowSigils[0];
                    if (myRandomNumber == 2)
                        mySigilSlot6 = myHungerLowSigils[1];
                    if (myRandomNumber == 3)
                    {
                        mySigilSlot3 = myHungerLowSigils[0];
                        mySigilSlot7 = myHungerLowSigils[0];
                    }
                }
                // The attack layer runs after the low layers and before the high ones, so
                // high-threshold layers can still overwrite the slots it sets.
                if (myAttackSwitch == 1)
                {
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot1 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot3 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot5 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot6 = myDescriptionSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myDescriptionSigils.Length);
                    mySigilSlot7 = myDescriptionSigils[myRandomNumber];
                }
                if (depressionSystem != null && depressionSystem.myDepression <= 10 && myDepressHighSigils.Length == 7)
                {
                    // This draws 0 to 4. Outcomes 1 to 4 each rewrite two to four slots, and a
                    // draw of 0 leaves the earlier results in place.
                    myRandomNumber = UnityEngine.Random.Range(0, 5);
                    if (myRandomNumber == 1)
                    {
                        mySigilSlot8 = myDepressHighSigils[3];
                        mySigilSlot1 = myDepressHighSigils[1];
                        mySigilSlot3 = myDepressHighSigils[2];
                    }
                    if (myRandomNumber == 2)
                    {
                        mySigilSlot3 = myDepressHighSigils[0];
                        mySigilSlot2 = myDepressHighSigils[5];
                    }
                    if (myRandomNumber == 3)
                    {
                        mySigilSlot4 = myDepressHighSigils[4];
                        mySigilSlot5 = myDepressHighSigils[4];
                        mySigilSlot2 = myDepressHighSigils[3];
                    }
                    if (myRandomNumber == 4)
                    {
                        mySigilSlot3 = myDepressHighSigils[5];
                        mySigilSlot7 = myDepressHighSigils[2];
                        mySigilSlot6 = myDepressHighSigils[3];
                        mySigilSlot1 = myDepressHighSigils[0];
                    }
                }
                // Corruption of 140 or more. At this level the 80-or-more layer has already run,
                // and this one can overwrite slots 1 and 3 that it set.
                if (guiCounter != null && guiCounter.myCorruption >= 140 && myCorruptHighSigils.Length == 6)
                {
                    // A draw of 0 in the 0..3 range changes nothing. Outcomes 1 and 3 both put
                    // index 3 into slot 3.
                    myRandomNumber = UnityEngine.Random.Range(0, 4);
                    if (myRandomNumber == 1)
                    {
                        mySigilSlot3 = myCorruptHighSigils[3];
                        mySigilSlot7 = myCorruptHighSigils[2];
                    }
                    if (myRandomNumber == 2)
                    {
                        mySigilSlot6 = myCorruptHighSigils[0];
                        mySigilSlot1 = myCorruptHighSigils[5];
                    }
                    if (myRandomNumber == 3)
                    {
                        mySigilSlot2 = myCorruptHighSigils[1];
                        mySigilSlot3 = myCorruptHighSigils[3];
                        mySigilSlot8 = myCorruptHighSigils[4];
                    }
                }
                // Hunger below 70 redraws all eight slots from this pool, discarding every earlier
                // layer. Only the total-corruption layer after it can change them again.
                if (hungerScript != null && hungerScript.myHungerGauge < 70 && myHungerHighSigils.Length == 5)
                {
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot1 = myHungerHighSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot2 = myHungerHighSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot3 = myHungerHighSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot4 = myHungerHighSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot5 = myHungerHighSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot6 = myHungerHighSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot7 = myHungerHighSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myHungerHighSigils.Length);
                    mySigilSlot8 = myHungerHighSigils[myRandomNumber];
                }
                // Example: corruption 200 with hunger 50 runs the low corruption, high corruption
                // and high hunger layers. This block then redraws all eight slots from the
                // 16-entry pool, so only its picks survive.
                if (guiCounter != null && guiCounter.myCorruption >= 180 && myCorruptTotalSigils.Length == 16)
                {
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot1 = myCorruptTotalSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot2 = myCorruptTotalSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot3 = myCorruptTotalSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot4 = myCorruptTotalSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot5 = myCorruptTotalSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot6 = myCorruptTotalSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot7 = myCorruptTotalSigils[myRandomNumber];
                    myRandomNumber = UnityEngine.Random.Range(0, myCorruptTotalSigils.Length);
                    mySigilSlot8 = myCorruptTotalSigils[myRandomNumber];
                }
                // Clearing the attack flag and setting the latch together make the roll happen
                // once. Setting myTotalSwitch to 0 again triggers a fresh roll on the next frame
                // with whatever flags are set then.
                myAttackSwitch = 0;
                myTotalSwitch = 1;
            }
        }
    }
    public void Main()
    {
    }
}
