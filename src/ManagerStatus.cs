/// <summary>
/// A manager's state; a new manager is Shutdown until its Startup reports Started.
/// </summary>
public enum ManagerStatus
{
    Shutdown,
    Started
}
