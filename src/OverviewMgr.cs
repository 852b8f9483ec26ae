using System.Collections.Generic;
using UnityEngine;

public class OverviewMgr : MonoBehaviour
{
    /// <summary>
    /// The general alerts up, keyed by id.
    /// </summary>
    public SortedDictionary<int, string> generalAlerts = new SortedDictionary<int, string>();

    /// <summary>
    /// Raises the alert with this id, replacing an older one. The priority is not read here.
    /// </summary>
    public void AddGeneralAlert(int id, string text, int priority)
    {
        generalAlerts[id] = text;
    }
    public void ClearGeneralAlert(int id)
    {
        generalAlerts.Remove(id);
    }
}
