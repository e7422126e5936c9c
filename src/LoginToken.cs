using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server's login answer, filled by LitJson.
/// </summary>
public class LoginToken
{
    public List<BonusResponse> bonuses;
}

public class BonusResponse
{
}
