/*
 * Pads to at least two digits: 5 gives "05", 123 stays "123", and -5 gives "-05".
 */
using UnityEngine;

public static class Utils
{
    public static string Format00(int number)
    {
        return number.ToString("00");
    }
}
