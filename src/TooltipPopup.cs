using System.Collections.Generic;
using UnityEngine;

public class TooltipPopup : MonoBehaviour
{
    /// <summary>
    /// Tooltip text keyed by the name of the object it belongs to.
    /// </summary>
    public Dictionary<string, string> tooltips = new Dictionary<string, string>();
}
