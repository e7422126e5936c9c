/*
 * Pairs an item kind with a count; Score is the only kind defined.
 */
using UnityEngine;

public enum ItemKind
{
    Score
}

public class ItemCount
{
    public ItemKind ItemKind;
    public int Count;
}
