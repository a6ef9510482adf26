/// <summary>
/// Lists the three game phases that state-change handlers react to.
/// </summary>
public enum GameState
{
    Menu,
    Ingame,
    PostGame
}
