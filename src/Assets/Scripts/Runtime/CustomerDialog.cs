/*
 * Extends Dialog to show the customer's current order and to blink the hidden-state marker while
 * an order is open.
 */
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;

class CustomerDialog : Dialog
{
    public Customer Customer;
    public Color SatisfiedColor;
    public Color UnsatisfiedColor;

    private float blink;

    private void FixedUpdate()
    {
        if (Customer.WantedFries == 0)
        {
            TextField.text = "I don't need anything at the moment.";

            TriggerHide.GetComponent<SpriteRenderer>().material.color = SatisfiedColor;
        }
        else
        {
            TextField.text = $"Would you please bring me {Customer.WantedFries} fries.";

            // blink rises 0.5 per second, so each colour shows for one second, giving a two-second
            // cycle.
            TriggerHide.GetComponent<SpriteRenderer>().material.color = blink % 1 < 0.5f ? UnsatisfiedColor : SatisfiedColor;

            blink += 0.5f * Time.fixedDeltaTime;
        }
    }
}
