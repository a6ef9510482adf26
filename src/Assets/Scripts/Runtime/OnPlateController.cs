/*
 * Tracks which collectible-tagged objects are inside the plate's trigger. It parents them to the
 * plate on entry so they move with it, and unparents them on exit. PlateController,
 * PlayerController and Customer read this list to push, lift or remove fries. With Debug on, added
 * objects turn red and removed ones green.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnPlateController : MonoBehaviour
{
    public bool Debug;
    public List<string> collectibleTags = new List<string>();

    private PlateController plate;

    private List<GameObject> gameObjectsOnPlate = new List<GameObject>();

    protected virtual void Awake()
    {
        plate = GetComponentInParent<PlateController>();
    }

    public List<GameObject> GetAllGameObjectsOnPlate()
    {
        // Returns the live list, not a copy, so callers that remove entries while looping must
        // copy it first.
        return gameObjectsOnPlate;
    }

    public bool IsGameObjectOnPlate(GameObject g)
    {
        return gameObjectsOnPlate.Contains(g);
    }

    private void AddToPlate(GameObject gameObject)
    {
        gameObjectsOnPlate.Add(gameObject);
        gameObject.transform.parent = plate.transform;

        if (Debug)
        {
            gameObject.GetComponent<SpriteRenderer>().material.color = Color.red;
        }
    }

    public void RemoveCountFromPlate(int count)
    {
        // Removes the earliest-added entries without unparenting them; a count beyond the list
        // size throws.
        gameObjectsOnPlate.RemoveRange(0, count);
    }

    public void RemoveFromPlate(GameObject gameObject)
    {
        gameObjectsOnPlate.Remove(gameObject);
        gameObject.transform.parent = null;

        if (Debug)
        {
            gameObject.GetComponent<SpriteRenderer>().material.color = Color.green;
        }
    }

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        if (collectibleTags.Contains(collider.gameObject.tag))
        {
            AddToPlate(collider.gameObject);
        }
    }

    protected virtual void OnTriggerExit2D(Collider2D collider)
    {
        if (collectibleTags.Contains(collider.gameObject.tag))
        {
            RemoveFromPlate(collider.gameObject);
        }
    }
}
