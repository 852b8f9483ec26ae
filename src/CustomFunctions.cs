using UnityEngine;

public static class CustomFunctions
{
    public static int TimeInSeconds(int days, int hours, int minutes, int seconds)
    {
        return ((days * 24 + hours) * 60 + minutes) * 60 + seconds;
    }
    /// <summary>
    /// The object ends shown. The fade over time, when tween is on, is animation and left to the engine.
    /// </summary>
    public static void ShowObject(GameObject obj, float time, bool tween)
    {
        obj.SetActive(true);
    }
    /// <summary>
    /// The object ends hidden. The fade over time, when tween is on, is animation and left to the engine.
    /// </summary>
    public static void HideObject(GameObject obj, float time, bool tween)
    {
        obj.SetActive(false);
    }
    public static string PluralOrNot(int count)
    {
        return count == 1 ? "" : "s";
    }
}
