/*
 * Plain data holders for an opponent's details and a synced friend's uid, name and photo.
 */
using UnityEngine;

public class OpponentInfoResponse
{
    public string name;
    public string photo;
    public int rating;

    public OpponentInfoResponse()
    {

    }
    public override string ToString()
    {
        // Null strings print empty; an unset rating prints 0.
        return string.Format("Name: {0}, Photo: {1}, Rating: {2}", name, photo, rating);
    }
}

public class SyncFriendsResponse 
{
    public string uid;
    public string name;
    public string photo;

    public SyncFriendsResponse()
    {

    }
}
