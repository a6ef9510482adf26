/*
 * Simulates a customer who orders a random number of fries from time to time and drains game-wide
 * satisfaction while an order is open. While the player stands in its trigger, it eats fries off
 * the player's plate. One coroutine issues orders; another runs only during contact and each
 * second turns plate fries into score and satisfaction. WantedFries is the shared state, and
 * nonzero means an open order.
 */
using Assets.Scripts;
using System.Collections;
using UnityEngine;

class Customer : MonoBehaviour
{
    public int FriesEaten;
    public float MinSecondsBetweenOrders = 1;
    public float MaxSecondsBetweenOrders = 10;
    public int MinWantedFries = 5;
    public int MaxWantedFries = 10;
    public int WantedFries;
    public float timeWaiting; 
    public float CustomerSatisfactionLossPerSecond = 0.1f;

    public int FriesEatPerSecond = 5;

    private Coroutine friesEatCoroutine;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (friesEatCoroutine == null)
        {
            if (collision.gameObject.tag == "Player")
            {
                friesEatCoroutine = StartCoroutine(FriesEatCoroutine());
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (friesEatCoroutine != null)
        {
            if (collision.gameObject.tag == "Player")
            {
                StopCoroutine(friesEatCoroutine);
                friesEatCoroutine = null;
            }
        }
    }

    private void Start()
    {
        StartCoroutine(FriesCoroutine());
    }

    private void FixedUpdate()
    {
        if (WantedFries > 0)
        {
            // The penalty grows with the square of waiting time and caps at 10. At 2 s it is 0.4 ×
            // 10 = 4, a loss of 0.4 per second at the default rate, and from about 3.16 s it stays
            // at 10.
            var timeFactor = System.Math.Min((timeWaiting * timeWaiting / 10) , 1) * 10;
            var loseSatisfaction = timeFactor * CustomerSatisfactionLossPerSecond;
            
            Game.Instance.CustomerSatisfaction -= loseSatisfaction * Time.fixedDeltaTime;
            timeWaiting += Time.fixedDeltaTime;
        }
    }

    private IEnumerator FriesEatCoroutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);

            // Eats the smallest of plate count, per-second limit and remaining order: 7 on the
            // plate, a limit of 5 and 3 wanted gives 3.
            var subtracted = System.Math.Min(System.Math.Min(PlayerController.Instance.plate.onPlateController.GetAllGameObjectsOnPlate().Count, FriesEatPerSecond), WantedFries);

            Game.Instance.Highscore += 100 * subtracted;
            WantedFries -= subtracted;

            if(subtracted > 0)
            {
                SoundManager.PlaySound(SoundType.Crunch);
            }

            Game.Instance.CustomerSatisfaction += (10 * CustomerSatisfactionLossPerSecond) * subtracted;

            PlayerController.Instance.plate.RemoveFries(subtracted);
        }
    }

    private IEnumerator FriesCoroutine()
    {
         while(true)
        {
            yield return new WaitForSeconds(Random.Range(MinSecondsBetweenOrders, MaxSecondsBetweenOrders));

            // A new order is placed only once the last one is fully served; the integer
            // Random.Range excludes its max, so the defaults give 5 to 9.
            if(WantedFries == 0)
            {
                WantedFries = Random.Range(MinWantedFries, MaxWantedFries);
                timeWaiting = 0;
            }
        }
    }
}
