/*
 * Gives each fry a random width between MinSize and MaxSize on creation and leaves its height
 * unchanged.
 */
using UnityEngine;

public class RandomSizeFry : MonoBehaviour
{
    public float MinSize = 0.25f;
    public float MaxSize = 0.75f;

    protected virtual void Awake()
    {
        var scale = transform.localScale;
        scale.x = Random.Range(MinSize, MaxSize);
        transform.localScale = scale;
    }
}
