/*
 * Stands in for a loaded scene. Load creates the GameManager object with its manager components
 * and gives it the player. It then builds the header as a tree of child objects and links each
 * part into a HeaderMgr field. Start is sent last, and the GameManager is returned. Child makes
 * every part, and Box makes every resource slot as a ResourceBox with its own text, so
 * GetComponentsInChildren lists the slots in the order they were created.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds the header's objects and wires the components as the scene would,
/// hands GameManager the loaded player and sends Start as Unity does.
/// </summary>
public static class HeaderScene
{
    public static GameManager Load(Player player)
    {
        GameManager GM = new GameObject("GameManager").AddComponent<GameManager>();
        GM.player = player;
        GM.factionMgr = GM.gameObject.AddComponent<FactionMgr>();
        GM.factionMgr.GM = GM;
        GM.tooltipPopup = GM.gameObject.AddComponent<TooltipPopup>();
        GM.fortressMgr = GM.gameObject.AddComponent<FortressMgr>();
        // The worker tests expect this cap as the last line of the worker text, for example
        // "…\n4\n10".
        GM.fortressMgr.maxWorkers = 10;
        GM.overviewMgr = GM.gameObject.AddComponent<OverviewMgr>();
        GM.empty = new Sprite();

        HeaderMgr header = new GameObject("Header").AddComponent<HeaderMgr>();
        header.GM = GM;
        GM.headerMgr = header;
        header.particleContainer = Child(header.transform, "ParticleContainer");
        header.particleBox = Box(header.particleContainer, "ParticleBox");
        header.workerContainer = Child(header.transform, "WorkerContainer");
        header.workerText = Child(header.workerContainer, "WorkerText").gameObject.AddComponent<TextMeshProUGUI>();
        header.stdResContainer1 = Child(header.transform, "StdResContainer1");
        header.stdResContainer2 = Child(header.transform, "StdResContainer2");
        // Each standard container gets six slots, and with the marketplace open the tests see all
        // six on tab 8.
        for (int i = 0; i < 6; i++)
        {
            Box(header.stdResContainer1, "ResourceBox" + i);
            Box(header.stdResContainer2, "ResourceBox" + i);
        }
        header.blacksmithContainer = Child(header.transform, "BlacksmithContainer");
        header.divingContainer = Child(header.transform, "DivingContainer");
        header.gardenContainer = Child(header.transform, "GardenContainer");
        // The special panels start hidden; the tests see one shown only during a special rotation
        // or when the locked tab names it.
        header.blacksmithContainer.gameObject.SetActive(false);
        header.divingContainer.gameObject.SetActive(false);
        header.gardenContainer.gameObject.SetActive(false);
        header.rotationBox = Child(header.transform, "RotationBox");
        header.factionIcon = Child(header.transform, "FactionIcon").gameObject.AddComponent<Image>();
        header.noFactionLabel = Child(header.factionIcon.transform, "NoFactionLabel");

        // The header goes first, so its Start has run by the time GameManager's Start calls
        // SetupOnStartup.
        header.SendMessage("Start");
        GM.SendMessage("Start");
        return GM;
    }

    static Transform Child(Transform parent, string name)
    {
        Transform child = new GameObject(name).transform;
        child.SetParent(parent);
        return child;
    }

    static ResourceBox Box(Transform parent, string name)
    {
        ResourceBox box = Child(parent, name).gameObject.AddComponent<ResourceBox>();
        box.text = box.gameObject.AddComponent<TextMeshProUGUI>();
        return box;
    }
}
