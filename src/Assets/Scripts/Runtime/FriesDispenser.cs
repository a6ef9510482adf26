/*
 * Spawns fry prefabs under FrySpawnTransform at about FriesPerSecond while Active.
 */
using UnityEngine;

class FriesDispenser : MonoBehaviour
{
    public int FriesPerSecond = 10;

    public Transform FrySpawnTransform;
    public bool Active;
    public GameObject FriesPrefab;

    private float timer;

    public void Activate()
    {
        Active = true;
    }

    public void Deactivate()
    {
        Active = false;
    }

    public void FixedUpdate()
    {
        if(Active && timer <= 0)
        {
            Instantiate(FriesPrefab, FrySpawnTransform);
            timer = 1;
        }

        // The timer keeps falling while inactive, so the first fry appears at once on activation;
        // at 10 per second and 0.02 s steps it spawns every fifth step.
        timer = timer - FriesPerSecond * Time.fixedDeltaTime;
    }
}
