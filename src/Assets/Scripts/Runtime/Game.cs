using System;
using UnityEngine;

public class Game : MonoBehaviour
{
    public static Game Instance;
    public static event Action<GameState, GameState> OnGameStateChanged;

    public int Highscore;
    public float CustomerSatisfaction = 100;

    private GameState state = GameState.Menu;

    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        SetState(GameState.Ingame);
    }

    private void FixedUpdate()
    {
        if (state == GameState.Ingame && CustomerSatisfaction <= 0)
        {
            SetState(GameState.PostGame);
            Application.LoadLevel("Highscore");
        }
    }

    private void SetState(GameState newState)
    {
        var oldState = state;
        state = newState;
        OnGameStateChanged?.Invoke(oldState, newState);
    }
}
