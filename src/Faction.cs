/// <summary>
/// Faction id whose GetData fetches a freshly built table entry.
/// </summary>
public class Faction
{
    public int id;

    public FactionData GetData()
    {
        return FactionData.GetFactionData(id);
    }
}
