using UnityEngine;
using TMPro;

public class ResourceBox : MonoBehaviour
{
    public TextMeshProUGUI text;
    public Resource resource;

    /// <summary>
    /// Shows the resource's amount with the given decimals. The box shows when alwaysShow is true or
    /// the player has some of the resource, and is hidden otherwise.
    /// </summary>
    public void AssignResource(Resource res, int decimals, bool alwaysShow)
    {
        resource = res;
        text.text = res.amount.ToString("F" + decimals);
        gameObject.SetActive(alwaysShow || res.amount > 0);
    }
    public void ClearResource()
    {
        resource = null;
        text.text = "";
    }
}
