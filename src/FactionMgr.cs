using UnityEngine;

public class FactionMgr : MonoBehaviour
{
    public GameManager GM;

    /// <summary>
    /// The faction whose id is the player's currentFactionID.
    /// </summary>
    public Faction currentFaction
    {
        get { return new Faction { id = GM.player.currentFactionID }; }
    }
}
