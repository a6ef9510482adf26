/*
 * Turns the dispenser on when an object with a listed tag enters the trigger and off when one
 * leaves. A single exit turns it off even if another tagged object is still inside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class FriesDispenserActivator : MonoBehaviour
{
    public FriesDispenser Dispenser;
    public List<string> activationTags = new List<string>();

    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (activationTags.Contains(collider.gameObject.tag))
        {
            Dispenser.Activate();
        }
    }

    public void OnTriggerExit2D(Collider2D collider)
    {
        if (activationTags.Contains(collider.gameObject.tag))
        {
            Dispenser.Deactivate();
        }
    }
}
