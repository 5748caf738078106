/// <summary>
/// Events dispatched through UEvent. StartGame comes first, so it is the default of an event field.
/// </summary>
public enum GameEvent
{
    StartGame,
    GameOver,
    LoadLevelNext,
}
