namespace DartKit
{
    /// <summary>
    /// Base of the player types; nothing calls a member of it yet.
    /// </summary>
    public class BasePlayer
    {
    }
}
