/*
 * Reports whether this trigger currently touches any object tagged GroundTag by keeping a list of
 * those objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class OnGroundCollider : MonoBehaviour
{
    public string GroundTag = "Ground";

    /// <summary>
    /// A list rather than a flag, so leaving one ground piece while still touching another keeps
    /// IsOnGround true.
    /// </summary>
    public List<GameObject> collidingGroundGameObjects = new List<GameObject>();

    private Collider2D onGroundCollider;

    protected virtual void Awake()
    {
        onGroundCollider = GetComponent<Collider2D>();
    }

    public bool IsOnGround()
    {
        return collidingGroundGameObjects.Count > 0;
    }

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == GroundTag)
        {
            collidingGroundGameObjects.Add(collider.gameObject);
        }
    }

    protected virtual void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.gameObject.tag == GroundTag)
        {
            collidingGroundGameObjects.Remove(collider.gameObject);
        }
    }
}
