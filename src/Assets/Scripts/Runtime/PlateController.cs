/*
 * Sways and tilts the plate toward the mouse each frame and acts on the fries on it through the
 * child OnPlateController.
 */
using UnityEngine;

public class PlateController : MonoBehaviour
{
    public OnPlateController onPlateController;
    public Vector2 InputScale = new Vector2(0.2f, 0.2f);
    public float LocalPositionLerp = 3;

    public float RotationScale = 0.75f;
    public float RotationLerp = 3;

    private Vector2 relativePosition = Vector2.zero;
    private Quaternion desiredRotation;

    protected virtual void Awake()
    {
        onPlateController = GetComponentInChildren<OnPlateController>();
        desiredRotation = this.transform.rotation;
    }

    public void ApplyForceToCollectedObjects(Vector2 force)
    {
        foreach(var g in onPlateController.GetAllGameObjectsOnPlate())
        {
            g.GetComponent<Rigidbody2D>().AddForce(force);
        }
    }

    public void RemoveFries(int count)
    {
        // Copied to an array because RemoveFromPlate shrinks the live list during the loop, and
        // the earliest-added fries go first. Destroy takes effect at the end of the frame, so
        // RemoveFromPlate can still unparent the object.
        var allFries = onPlateController.GetAllGameObjectsOnPlate().ToArray();

        for (int i = 0; i < count; i++)
        {
            var fries = allFries[i];
            Destroy(fries);
            onPlateController.RemoveFromPlate(fries);
        }
    }

    protected virtual void LateUpdate()
    {
        var mousePos = Input.mousePosition;

        // This is the unit direction from screen centre to the mouse, scaled by InputScale. A
        // mouse at the right edge gives (0.2, 0) as the plate's target local offset.
        var relativePosition = new Vector2(Screen.width / 2 - mousePos.x, Screen.height / 2 - mousePos.y).normalized;
        relativePosition.x *= InputScale.x;
        relativePosition.y *= InputScale.y;
        relativePosition *= -1;

        // Set Offset
        this.relativePosition = relativePosition;
        this.transform.localPosition = Vector2.Lerp(this.transform.localPosition, relativePosition, LocalPositionLerp * Time.fixedDeltaTime);

        // Rotation

        var relativeX = ((Screen.width / 2) - mousePos.x) / (Screen.width / 2);
        // A mouse at the right edge gives relativeX -1, scaled to -0.75, so the target angle is
        // asin(0.75), about 48.6 degrees.
        relativeX = Mathf.Clamp(relativeX, -1, 1) * RotationScale;

        desiredRotation = Quaternion.AngleAxis(Mathf.Asin(-relativeX) * Mathf.Rad2Deg, Vector3.forward);
        transform.localRotation = Quaternion.Lerp(transform.localRotation, desiredRotation, RotationLerp * Time.fixedDeltaTime);
    }
}
