using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Loaded before Start runs, as a save fills it.
    /// </summary>
    public Player player;
    public HeaderMgr headerMgr;
    public FactionMgr factionMgr;
    public TooltipPopup tooltipPopup;
    public FortressMgr fortressMgr;
    public OverviewMgr overviewMgr;
    /// <summary>
    /// The blank sprite.
    /// </summary>
    public Sprite empty;

    // Must run after the header's own Start, which collects its boxes.
    void Start()
    {
        headerMgr.SetupOnStartup();
        headerMgr.UpdateWorkerHeaderText();
    }
}
