/// <summary>
/// One resource type and the player's amount of it.
/// </summary>
public class Resource
{
    public ResourceType type;
    public double amount;
}
