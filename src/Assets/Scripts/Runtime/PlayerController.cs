/*
 * Moves the player by direct translation and jumps with a velocity boost. It carries the plate's
 * fries along by giving them the same boost and a share of the movement as force. It pushes its
 * camera target ahead in the walking direction for CameraController to follow, and drives the walk
 * animation and sprite facing. Customer uses the Instance singleton to reach the plate.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public static PlayerController Instance;
    public Transform CameraTarget;

    public float HorizontalForce = 3;
    public float HorizontalFallof = 10;

    public float JumpForce = 10;
    public float JumpFallof = 10;

    // Camera stuff
    public float CameraLookAheadFactor = 1;

    // Components
    public PlateController plate;
    private Rigidbody2D rb;
    private OnGroundCollider onGroundCollider;
    private Animator animator;
    private SpriteRenderer spriteRenderer;

    [SerializeField]
    private bool wasOnGroundLastFixedUpdate = false;
    private bool jumped = false;
    private Vector2 speed = Vector2.zero;

    // Private
    private float lastSpeedX;
    private Vector2 initialCameraTargetOffset;

    protected virtual void Awake()
    {
        Instance = this;
        plate = GetComponentInChildren<PlateController>();
        rb = GetComponent<Rigidbody2D>();
        onGroundCollider = GetComponentInChildren<OnGroundCollider>();
        animator = GetComponentInChildren<Animator>();
        spriteRenderer = GetComponentInChildren<SpriteRenderer>();

        wasOnGroundLastFixedUpdate = isOnGround();
        initialCameraTargetOffset = CameraTarget.transform.localPosition;
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
        // At speed 3 and factor 1, the camera target sits 3 units ahead of its starting offset.
        CameraTarget.transform.localPosition = initialCameraTargetOffset + (Vector2.right * speed.x * CameraLookAheadFactor);
    }

    bool isOnGround()
    {
        return onGroundCollider.IsOnGround();
    }

    protected virtual void FixedUpdate()
    {
        float horizontalInput = Input.GetAxis("Horizontal");

        bool jumpInput = Input.GetKey(KeyCode.Space);

        Vector2 force = Vector2.zero;

        // With no input, speed decays by HorizontalFallof × step each update, 20% at the defaults;
        // any input above 0.01 replaces it outright, up to HorizontalForce.
        speed = Vector2.Lerp(speed, Vector2.zero, HorizontalFallof * Time.fixedDeltaTime);

        if (Mathf.Abs(horizontalInput) > 0.01)
        {
            speed = Vector2.right * horizontalInput * HorizontalForce;
        }

        if (jumpInput && !jumped && isOnGround())
        {
            // Added on every step that space is held and the ground trigger still reports contact,
            // 0.2 units per second each time at the defaults. Fries on the plate get the same
            // boost so they rise with the player.
            rb.velocity += Vector2.up * JumpForce * Time.fixedDeltaTime;

            foreach(var g in plate.onPlateController.GetAllGameObjectsOnPlate())
            {
                g.GetComponent<Rigidbody2D>().velocity += Vector2.up * JumpForce * Time.fixedDeltaTime;
            }

            jumped = false;
        }

        this.transform.Translate(speed * Time.fixedDeltaTime);
        force += speed;
        plate.ApplyForceToCollectedObjects(force * 0.1f);

        animator.SetFloat("WalkSpeed", Mathf.Abs(speed.x));

        if(Mathf.Abs(speed.x) > 0f)
        {
            lastSpeedX = speed.x;
        }

        // lastSpeedX holds the last nonzero speed, so the sprite keeps facing the same way when
        // the player stops.
        spriteRenderer.flipX = lastSpeedX < 0;

        wasOnGroundLastFixedUpdate = isOnGround();
    }

    protected virtual void LateUpdate()
    {
    }
}
