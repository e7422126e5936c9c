/*
 * Pairs a friend's uid with a score and formats both as one text line.
 */
using UnityEngine;

public class FriendScores
{
    public string uid;
    public long scores;

    public FriendScores(string uid, long scores)
    {
        this.uid = uid;
        this.scores = scores;
    }

    public override string ToString()
    {
        return " UID: " + uid + " SCORE: " + scores;
    }
}
