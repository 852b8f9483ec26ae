using UnityEngine;

/// <summary>
/// Static table of factions. The names and descriptions are placeholders and the icons are blank
/// until the art is made.
/// </summary>
public class FactionData
{
    public string factionName;
    public string description;
    public Sprite icon;

    /// <summary>
    /// Valid ids are 1 and 2; 0 means no faction. Every call builds a new instance.
    /// </summary>
    public static FactionData GetFactionData(int id)
    {
        switch (id)
        {
            case 1:
                return new FactionData { factionName = "First Faction", description = "Placeholder description of the first faction.", icon = new Sprite() };
            case 2:
                return new FactionData { factionName = "Second Faction", description = "Placeholder description of the second faction.", icon = new Sprite() };
            default:
                return null;
        }
    }
}
