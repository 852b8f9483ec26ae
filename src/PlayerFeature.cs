/// <summary>
/// Per-feature player record; GetFeature creates one with unlocked false.
/// </summary>
public class PlayerFeature
{
    public bool unlocked;
}
