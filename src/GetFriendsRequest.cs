/*
 * Supplies an endpoint path and an empty JSON object body through the AbstractRequest overrides.
 */
using UnityEngine;

public class GetFriendsRequest : AbstractRequest 
{
    public GetFriendsRequest()
    {

    }
    override public string url {
        get {
            return "integration/getFriends";
        }
    }

    override public string Serialize()
    {
        return "{}";
    }
}
