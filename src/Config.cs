/*
 * Feature switches kept as a list; HasFlag tells whether the given flag is in that list.
 */
using System.Collections.Generic;
using UnityEngine;

public enum Flag
{
    CityBuilder
}

public class Config
{
    public List<Flag> flags = new List<Flag>();

    public bool HasFlag(Flag flag)
    {
        return flags.Contains(flag);
    }
}
