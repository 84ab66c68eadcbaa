/// <summary>
/// A manager that Managers starts in order and waits on until it reports Started.
/// </summary>
public interface IGameManager
{
    ManagerStatus status { get; }

    void Startup();
}
