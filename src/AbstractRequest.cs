using UnityEngine;

/// <summary>
/// A request to the game's server: its url and its body.
/// </summary>
public abstract class AbstractRequest
{
    public abstract string url { get; }
    public abstract string Serialize();
}
