/*
 * Swaps two objects when anything enters or leaves this trigger, with no tag check: TriggerShow
 * becomes active on entry and TriggerHide on exit.
 */
using UnityEngine;
using UnityEngine.UI;

class Dialog : MonoBehaviour
{
    public GameObject TriggerShow;
    public GameObject TriggerHide;
    public Text TextField;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        TriggerShow.SetActive(true);
        TriggerHide.SetActive(false);
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        TriggerShow.SetActive(false);
        TriggerHide.SetActive(true);
    }
}
