using System.Collections.Generic;

/// <summary>
/// The player's state, plain data as a loaded save fills it.
/// </summary>
public class Player
{
    public List<Unlocks> unlocks = new List<Unlocks>();
    public Dictionary<Feature, PlayerFeature> features = new Dictionary<Feature, PlayerFeature>();
    public Dictionary<ResourceType, Resource> resources = new Dictionary<ResourceType, Resource>();
    public PlayerSettings settings = new PlayerSettings();
    public Fortress fortress = new Fortress();
    /// <summary>
    /// 0 means the player has no faction.
    /// </summary>
    public int currentFactionID;

    public bool IsUnlocked(Unlocks unlock)
    {
        return unlocks.Contains(unlock);
    }
    public PlayerFeature GetFeature(Feature feature)
    {
        if (!features.TryGetValue(feature, out PlayerFeature playerFeature))
        {
            playerFeature = new PlayerFeature();
            features[feature] = playerFeature;
        }
        return playerFeature;
    }
    /// <summary>
    /// The player's own Resource of that type: the same object on every call.
    /// </summary>
    public Resource GetResource(ResourceType type)
    {
        if (!resources.TryGetValue(type, out Resource resource))
        {
            resource = new Resource { type = type };
            resources[type] = resource;
        }
        return resource;
    }
}
