public class Fortress
{
    public int workers;
    public int assignedWorkers;

    /// <summary>
    /// The workers not assigned to anything.
    /// </summary>
    public int GetAvailableWorkers(GameManager GM)
    {
        return workers - assignedWorkers;
    }
}
