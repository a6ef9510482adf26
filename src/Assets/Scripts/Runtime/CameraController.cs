/*
 * Moves the main camera toward whatever it follows and eases its orthographic zoom toward Zoom. A
 * game-state event picks what it follows: the Game object in Menu and the player's camera target
 * when Ingame. PostGame keeps the previous target. Each physics step the camera moves a fixed
 * fraction of the remaining distance, at a fixed height and z.
 */
using UnityEngine;

namespace Assets.Scripts
{
    class CameraController : MonoBehaviour
    {
        public static CameraController Instance;

        public PlayerController Player;

        public float CameraHeight;
        public float MinX = -10;
        public float MaxX = 40;
        public float Zoom = 10;
        public float ZoomLerpFactor = 10;
        public float PositionLerpFactor = 10;
        
        private Transform target;

        protected virtual void Awake()
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            Game.OnGameStateChanged += OnGameStateChanged;
        }

        private void OnGameStateChanged(GameState oldState, GameState newState)
        {
            if (newState == GameState.Menu)
            {
                target = Game.Instance.transform;
            }

            if (newState == GameState.Ingame)
            {
                target = Player.CameraTarget;
            }
        }

        protected virtual void FixedUpdate()
        {
            var destination = new Vector3(Mathf.Clamp(target.position.x, MinX, MaxX), CameraHeight, -10);

            Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, Zoom, ZoomLerpFactor * Time.fixedDeltaTime);

            // With PositionLerpFactor 10 and a 0.02 s fixed step, each step closes 20% of the
            // remaining gap, and zoom eases the same way; x was already clamped to [MinX, MaxX].
            transform.position = Vector3.Lerp(transform.position, destination, PositionLerpFactor * Time.fixedDeltaTime);
        }
    }
}
