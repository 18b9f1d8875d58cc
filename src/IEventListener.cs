namespace jalrato
{
/// <summary>
/// A level that listens to the game's events: it adds its handlers on Start and removes them on
/// OnDestroy or once the level is decided.
/// </summary>
public interface IEventListener
{
    void AddEventHandlers();
    void RemoveEventHandlers();
}
}
