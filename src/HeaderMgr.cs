/*
 * Drives the top-of-screen header: it shows or hides header sections by cached unlock flags and
 * switches the resource display between nine standard tabs (0–8) and three special tabs (9
 * blacksmith, 10 diving, 11 garden). It also holds a static table of garden plant tiers with
 * helpers that scale a tier's growth duration. SetupOnStartup reads the unlocks once and opens the
 * saved header tab. ManualRotate, InitiateSpecialRotation and EndSpecialRotation all go through
 * ShowTab, which hides the previous tab's container, shows the new one and fills its boxes through
 * AssignStandardResources. Standard tabs alternate between two containers so the outgoing one
 * keeps its old values while it animates out.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using Unity.Services.CloudSave.Models;

/// <summary>
/// Static data for one garden tier. Instances come only from GetPlantData, which builds a new
/// object on each call, so editing a returned instance never changes later lookups.
/// </summary>
public class PlantData
{
    public int tier;
    public ResourceType type;
    public string displayName;
    public string desc;

    /// <summary>
    /// Per-tier amount; it falls as tier rises, from 10 at tier 1 to 0.5 at tier 30.
    /// </summary>
    public double baseGrowthAmount;
    /// <summary>
    /// Raw growth duration from CustomFunctions.TimeInSeconds; the two effective-time helpers scale
    /// it, and nothing in this class changes it.
    /// </summary>
    public float minimumGrowthDuration;
    /// <summary>
    /// Scales the tier's duration as duration / globalBonus * plotBonus / 0.5, which doubles the
    /// bonus-adjusted time. Example: globalBonus 2 and plotBonus 1 give D / 2 * 1 / 0.5 = D. An id
    /// outside 1–30 makes GetPlantData return null, so the member access throws. A globalBonus of 0
    /// becomes a float division by zero, which gives infinity or NaN instead of an exception.
    /// </summary>
    public static float GetEffectivePrepTime(int id, double globalBonus, double plotBonus)
    {
        return GetPlantData(id).minimumGrowthDuration / (float)globalBonus * (float)plotBonus / .5f;
    }
    /// <summary>
    /// Same formula as GetEffectivePrepTime but divides by 1.25 instead of 0.5, so replanting takes
    /// 0.4 of the bonus-adjusted time rather than twice it. Example: globalBonus 2 and plotBonus 1
    /// give D / 2 / 1.25 = 0.4 D. It has the same null and zero-bonus behaviour.
    /// </summary>
    public static float GetEffectiveReplantTime(int id, double globalBonus, double plotBonus)
    {
        return GetPlantData(id).minimumGrowthDuration / (float)globalBonus * (float)plotBonus / 1.25f;
    }
    /// <summary>
    /// Maps tier id 1–30 to its data; any other id, including 0 and negatives, returns null, so
    /// callers must check before using the result. Each case sets tier to the id and uses the
    /// matching gardenN resource type.
    /// </summary>
    public static PlantData GetPlantData(int id)
    {
        // Across tiers the third TimeInSeconds argument rises by 20 each step and carries into the
        // second argument every three tiers (1,0 → 1,20 → 1,40 → 2,0). Tiers 29 and 30 step by 30
        // instead.
        switch (id)
        {
            case 1:
                return new PlantData { tier = id, type = ResourceType.garden1, displayName = "Cobbed Corn", baseGrowthAmount = 10, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 1, 0, 0) };
            case 2:
                return new PlantData { tier = id, type = ResourceType.garden2, displayName = "Mullet Blossom", baseGrowthAmount = 9.5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 1, 20, 0) };
            case 3:
                return new PlantData { tier = id, type = ResourceType.garden3, displayName = "Warty Mushroom", baseGrowthAmount = 9, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 1, 40, 0) };
            case 4:
                return new PlantData { tier = id, type = ResourceType.garden4, displayName = "Skullberry", baseGrowthAmount = 8.5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 2, 0, 0) };
            case 5:
                return new PlantData { tier = id, type = ResourceType.garden5, displayName = "Fluffy Nuggs", baseGrowthAmount = 8, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 2, 20, 0) };
            case 6:
                return new PlantData { tier = id, type = ResourceType.garden6, displayName = "Booty Pepper", baseGrowthAmount = 7.5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 2, 40, 0) };
            case 7:
                return new PlantData { tier = id, type = ResourceType.garden7, displayName = "Wheatloaf", baseGrowthAmount = 7, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 3, 0, 0) };
            case 8:
                return new PlantData { tier = id, type = ResourceType.garden8, displayName = "Popped Fruit", baseGrowthAmount = 6.5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 3, 20, 0) };
            case 9:
                return new PlantData { tier = id, type = ResourceType.garden9, displayName = "Mulletwood", baseGrowthAmount = 6, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 3, 40, 0) };
            case 10:
                return new PlantData { tier = id, type = ResourceType.garden10, displayName = "Garlick", baseGrowthAmount = 5.5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 4, 0, 0) };
            case 11:
                return new PlantData { tier = id, type = ResourceType.garden11, displayName = "Eyeball Cabbage", baseGrowthAmount = 5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 4, 20, 0) };
            case 12:
                return new PlantData { tier = id, type = ResourceType.garden12, displayName = "Dong Fruit", baseGrowthAmount = 4.667, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 4, 40, 0) };
            case 13:
                return new PlantData { tier = id, type = ResourceType.garden13, displayName = "Jerk-O\'-Lantern", baseGrowthAmount = 4.333, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 5, 0, 0) };
            case 14:
                return new PlantData { tier = id, type = ResourceType.garden14, displayName = "Care Rots", baseGrowthAmount = 4, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 5, 20, 0) };
            case 15:
                return new PlantData { tier = id, type = ResourceType.garden15, displayName = "Waturdmelon", baseGrowthAmount = 3.75, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 5, 40, 0) };
            case 16:
                return new PlantData { tier = id, type = ResourceType.garden16, displayName = "Bass Fruit", baseGrowthAmount = 3.5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 6, 0, 0) };
            case 17:
                // 13f/4f is float arithmetic giving exactly 3.25, which is then stored in the
                // double field.
                return new PlantData { tier = id, type = ResourceType.garden17, displayName = "Gem Root", baseGrowthAmount = 13f/4f, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 6, 20, 0) };
            case 18:
                return new PlantData { tier = id, type = ResourceType.garden18, displayName = "Bernerner", baseGrowthAmount = 3, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 6, 40, 0) };
            case 19:
                return new PlantData { tier = id, type = ResourceType.garden19, displayName = "Key Thistle", baseGrowthAmount = 2.8, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 7, 0, 0) };
            case 20:
                return new PlantData { tier = id, type = ResourceType.garden20, displayName = "Hat Mushroom", baseGrowthAmount = 2.6, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 7, 20, 0) };
            case 21:
                return new PlantData { tier = id, type = ResourceType.garden21, displayName = "Cedarapple", baseGrowthAmount = 2.4, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 7, 40, 0) };
            case 22:
                return new PlantData { tier = id, type = ResourceType.garden22, displayName = "Tumor Fruit", baseGrowthAmount = 2.2, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 8, 0, 0) };
            case 23:
                return new PlantData { tier = id, type = ResourceType.garden23, displayName = "Moon Pepper", baseGrowthAmount = 2, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 8, 20, 0) };
            case 24:
                return new PlantData { tier = id, type = ResourceType.garden24, displayName = "Cake Root", baseGrowthAmount = 1.8, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 8, 40, 0) };
            case 25:
                return new PlantData { tier = id, type = ResourceType.garden25, displayName = "Lady Blossom", baseGrowthAmount = 1.6, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 9, 0, 0) };
            case 26:
                return new PlantData { tier = id, type = ResourceType.garden26, displayName = "Onion Rings", baseGrowthAmount = 1.4, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 9, 20, 0) };
            case 27:
                return new PlantData { tier = id, type = ResourceType.garden27, displayName = "Wasp Jellyfish", baseGrowthAmount = 1.2, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 9, 40, 0) };
            case 28:
                return new PlantData { tier = id, type = ResourceType.garden28, displayName = "Cupcake", baseGrowthAmount = 1, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 10, 0, 0) };
            case 29:
                return new PlantData { tier = id, type = ResourceType.garden29, displayName = "Ruby Fruit", baseGrowthAmount = 0.75, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 10, 30, 0) };
            case 30:
                return new PlantData { tier = id, type = ResourceType.garden30, displayName = "Diamond Root", baseGrowthAmount = 0.5, minimumGrowthDuration = CustomFunctions.TimeInSeconds(0, 11, 0, 0) };
            // Unknown ids fall through to null rather than throwing.
            default:
                return null;
        }
    }
}
/// <summary>
/// Header controller. Call SetupOnStartup only after Start has filled the box arrays, because
/// SetupOnStartup reaches AssignStandardResources through ShowTab.
/// </summary>
public class HeaderMgr : MonoBehaviour
{

    /// <summary>
    /// Central access point for player state, settings, managers and shared UI used by every method
    /// here.
    /// </summary>
    public GameManager GM;

    public Image factionIcon;
    /// <summary>
    /// Shown only when factions are unlocked and the player's faction id is 0.
    /// </summary>
    public Transform noFactionLabel;

    /// <summary>
    /// The particle and worker sections are switched on or off once, in SetupOnStartup, from the
    /// cached unlocks.
    /// </summary>
    [Header("Header Boxes")]
    public Transform particleContainer;
    public ResourceBox particleBox;
    public Transform workerContainer;
    public TextMeshProUGUI workerText;

    /// <summary>
    /// Two parallel containers for the standard tabs. Each needs at least six ResourceBox children,
    /// because AssignStandardResources writes indices 0–5 directly. The arrays follow Unity's child
    /// order from GetComponentsInChildren.
    /// </summary>
    [Header("Standard Resources")]
    public Transform stdResContainer1;
    ResourceBox[] resBoxGroup1;
    public Transform stdResContainer2;
    ResourceBox[] resBoxGroup2;
    /// <summary>
    /// Tab currently on screen: 0–8 standard, 9–11 special. It starts at 0 and ShowTab updates it
    /// only after it has hidden the old tab.
    /// </summary>
    int currentTab;
    /// <summary>
    /// Which standard container (1 or 2) is live. ManualRotate flips it, and ShowTab and
    /// AssignStandardResources read it.
    /// </summary>
    int currentBoxGroup = 1;

    [Header("Special Resources")]
    public Transform blacksmithContainer;
    public Transform divingContainer;
    public Transform gardenContainer;


    [Header("Particle Panel")]
    public Resource particles;
    public Transform particlePanel;
    public Transform milestoneBox;
    public ParticleMilestoneRow[] particleMilestoneRows;

    [Header("Rotation Area")]
    public Transform rotationBox;



    /// <summary>
    /// Unlock flags copied once in SetupOnStartup. Later unlocks have no effect here until
    /// SetupOnStartup runs again, and UpdateWorkerHeaderText relies on the workers flag.
    /// </summary>
    [Header("Cached Unlocks")]
    bool particle;
    bool workers;
    bool mullets;
    bool marketplace;

    // Start is called before the first frame update
    void Start ()
    {
        // Cached here so that the tab switches don't search the hierarchy each time; both arrays
        // stay null until this runs.
        resBoxGroup1 = stdResContainer1.GetComponentsInChildren<ResourceBox>();
        resBoxGroup2 = stdResContainer2.GetComponentsInChildren<ResourceBox>();
    }

    /// <summary>
    /// Reads the unlock flags, switches each header section on or off to match, then draws the
    /// faction icon and reopens the tab saved in settings. The mullets lock gates the first
    /// standard container and the rotation area.
    /// </summary>
    public void SetupOnStartup()
    {
        particle = GM.player.IsUnlocked(Unlocks.particles);
        workers = GM.player.IsUnlocked(Unlocks.workers);
        mullets = GM.player.IsUnlocked(Unlocks.mullets);
        marketplace = GM.player.GetFeature(Feature.marketplace).unlocked;

        if (particle)
        {
            particleContainer.gameObject.SetActive(true);
            // The particle box is bound only when particles are unlocked; with the third argument
            // false, unlike box 0 on each standard tab.
            particleBox.AssignResource(GM.player.GetResource(ResourceType.particles), 1, false);
        }
        else
        {
            particleContainer.gameObject.SetActive(false);
        }
        if (workers)
        {
            workerContainer.gameObject.SetActive(true);
        }
        else
        {
            workerContainer.gameObject.SetActive(false);
        }
        if (mullets)
        {
            stdResContainer1.gameObject.SetActive(true);
            rotationBox.gameObject.SetActive(true);
        }
        else
        {
            stdResContainer1.gameObject.SetActive(false);
            rotationBox.gameObject.SetActive(false);
        }
        
        ShowFactionOnHeader();
        // ShowTab runs with currentTab still at its last value, which is 0 on the first call, so
        // any saved standard tab takes the standard-to-standard branch.
        ShowTab(GM.player.settings.lockedHeaderTab);
        if (!mullets)
        {
            // ShowTab shows a standard container for a standard tab, so the mullets lock hides both here.
            stdResContainer1.gameObject.SetActive(false);
            stdResContainer2.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Ends a special rotation by fading the rotation area back in and returning to the saved tab.
    /// The special id was never saved to settings, so the header goes back to the tab it showed
    /// before.
    /// </summary>
    public void EndSpecialRotation()
    {
        CustomFunctions.ShowObject(rotationBox.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
        ShowTab(GM.player.settings.lockedHeaderTab);
    }
    /// <summary>
    /// Temporarily shows a special tab (9–11) and fades out the rotation area so the player can't
    /// rotate while it is shown. lockedHeaderTab is left as it is, so EndSpecialRotation can
    /// restore it.
    /// </summary>
    public void InitiateSpecialRotation(int specialId)
    {
        CustomFunctions.HideObject(rotationBox.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
        ShowTab(specialId);
    }
    /// <summary>
    /// Hides the container that belongs to a tab. Any standard tab hides both standard containers,
    /// whatever the group, so no leftover standard box stays visible. Ids outside 0–11 do nothing.
    /// </summary>
    public void HideTab(int tab)
    {
        switch (tab)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                CustomFunctions.HideObject(stdResContainer1.gameObject, .25f, GM.player.settings.IsEnabled(SettingType.leanTween));
                CustomFunctions.HideObject(stdResContainer2.gameObject, .25f, GM.player.settings.IsEnabled(SettingType.leanTween));
                return;
            case 9:
                CustomFunctions.HideObject(blacksmithContainer.gameObject, .25f, GM.player.settings.IsEnabled(SettingType.leanTween));
                return;
            case 10:
                CustomFunctions.HideObject(divingContainer.gameObject, .25f, GM.player.settings.IsEnabled(SettingType.leanTween));
                return;
            case 11:
                CustomFunctions.HideObject(gardenContainer.gameObject, .25f, GM.player.settings.IsEnabled(SettingType.leanTween));
                return;
            default:
                return;
        }
    }
    /// <summary>
    /// Steps to the next standard tab and saves it as the locked tab. Flipping currentBoxGroup
    /// first makes ShowTab fill and reveal the other container while the old one keeps its values
    /// as it fades out.
    /// </summary>
    public void ManualRotate()
    {
        if (currentBoxGroup == 1)
        {
            currentBoxGroup = 2;
        }
        else
        {
            currentBoxGroup = 1;
        }
        // The tab wraps from 8 back to 0, and any saved value of 8 or more, such as a special id
        // of 11, becomes 0. Example: a locked tab of 8 gives 9, which is over 8, so the header
        // shows tab 0.
        var selectedTab = GM.player.settings.lockedHeaderTab + 1;
        if (selectedTab > 8)
        {
            selectedTab = 0;
        }
        GM.player.settings.SetLockedHeaderTab(selectedTab);
        ShowTab(selectedTab);
    }
    /// <summary>
    /// Picks one of three branches by the new tab and by the tab currently shown. Show calls use
    /// 0.5 s and hide calls 0.25 s, both passing the leanTween setting.
    /// </summary>
    public void ShowTab(int tab)
    {
        // Standard to standard: show the live group's container, hide the other one, then refill
        // the live boxes. A negative tab also lands here and matches no case in
        // AssignStandardResources, so the boxes keep their old contents.
        if (tab <= 8 && currentTab <= 8)
        {
            if (currentBoxGroup == 1)
            {
                CustomFunctions.ShowObject(stdResContainer1.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
                CustomFunctions.HideObject(stdResContainer2.gameObject, .25f, GM.player.settings.IsEnabled(SettingType.leanTween));
            }
            else
            {
                CustomFunctions.ShowObject(stdResContainer2.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
                CustomFunctions.HideObject(stdResContainer1.gameObject, .25f, GM.player.settings.IsEnabled(SettingType.leanTween));
            }
            AssignStandardResources(tab);
        }
        else if (tab <= 8 && currentTab >= 9)
        {
            if (currentTab >= 9)
            {
                if (currentBoxGroup == 1)
                {
                    CustomFunctions.ShowObject(stdResContainer1.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
                }
                else
                {
                    CustomFunctions.ShowObject(stdResContainer2.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
                }
                HideTab(currentTab);
            }
            AssignStandardResources(tab);
        }
        else
        {
            HideTab(currentTab);
            switch (tab)
            {
                case 9:
                    CustomFunctions.ShowObject(blacksmithContainer.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
                    break;
                case 10:
                    CustomFunctions.ShowObject(divingContainer.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
                    break;
                case 11:
                    CustomFunctions.ShowObject(gardenContainer.gameObject, .5f, GM.player.settings.IsEnabled(SettingType.leanTween));
                    break;
            }
        }
        // Set last so each HideTab call above sees the tab being left.
        currentTab = tab;
    }
    /// <summary>
    /// Binds the six boxes of the live container to one resource family per tab. Tabs 0–7 map to
    /// one resource family each, in tiers 1 to 6. Only the live group's boxes change, which lets
    /// the other container keep showing the previous tab while it hides.
    /// </summary>
    public void AssignStandardResources(int tab)
    {
        if (currentBoxGroup == 1)
        {
            switch (tab)
            {
                // On the mullets tab boxes 0, 4 and 5 get true as the third argument; on the other
                // family tabs only box 0 does.
                case 0:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.mullets), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.mullets2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.mullets3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.mullets4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.mullets5), 1, true);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.mullets6), 1, true);
                    break;
                case 1:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.ooze), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.ooze2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.ooze3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.ooze4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.ooze5), 1, false);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.ooze6), 1, false);
                    break;
                case 2:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.wood), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.wood2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.wood3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.wood4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.wood5), 1, false);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.wood6), 1, false);
                    break;
                case 3:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.ore), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.ore2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.ore3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.ore4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.ore5), 1, false);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.ore6), 1, false);
                    break;
                case 4:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.gems), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.gems2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.gems3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.gems4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.gems5), 1, false);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.gems6), 1, false);
                    break;
                case 5:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.runestones), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.runestones2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.runestones3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.runestones4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.runestones5), 1, false);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.runestones6), 1, false);
                    break;
                case 6:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.prints), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.prints2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.prints3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.prints4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.prints5), 1, false);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.prints6), 1, false);
                    break;
                case 7:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.turds), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.turds2), 1, false);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.turds3), 1, false);
                    resBoxGroup1[3].AssignResource(GM.player.GetResource(ResourceType.turds4), 1, false);
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.turds5), 1, false);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.turds6), 1, false);
                    break;
                // Mixed tab: box 1 and box 2 take the cached marketplace unlock as their flag, box
                // 3 is cleared, and boxes 4 and 5 repeat mullets5 and mullets6 from tab 0.
                case 8:
                    resBoxGroup1[0].AssignResource(GM.player.GetResource(ResourceType.mathFragments), 1, true);
                    resBoxGroup1[1].AssignResource(GM.player.GetResource(ResourceType.marketCredits), 1, marketplace);
                    resBoxGroup1[2].AssignResource(GM.player.GetResource(ResourceType.QuestCrest), 1, marketplace);
                    resBoxGroup1[3].ClearResource();
                    resBoxGroup1[4].AssignResource(GM.player.GetResource(ResourceType.mullets5), 1, true);
                    resBoxGroup1[5].AssignResource(GM.player.GetResource(ResourceType.mullets6), 1, true);
                    break;
            }
        }
        else
        {
            // Same mapping as the branch above but on resBoxGroup2; any change to one branch has
            // to be made in the other too.
            switch (tab)
            {
                case 0:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.mullets), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.mullets2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.mullets3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.mullets4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.mullets5), 1, true);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.mullets6), 1, true);
                    break;
                case 1:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.ooze), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.ooze2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.ooze3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.ooze4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.ooze5), 1, false);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.ooze6), 1, false);
                    break;
                case 2:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.wood), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.wood2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.wood3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.wood4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.wood5), 1, false);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.wood6), 1, false);
                    break;
                case 3:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.ore), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.ore2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.ore3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.ore4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.ore5), 1, false);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.ore6), 1, false);
                    break;
                case 4:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.gems), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.gems2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.gems3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.gems4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.gems5), 1, false);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.gems6), 1, false);
                    break;
                case 5:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.runestones), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.runestones2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.runestones3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.runestones4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.runestones5), 1, false);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.runestones6), 1, false);
                    break;
                case 6:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.prints), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.prints2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.prints3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.prints4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.prints5), 1, false);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.prints6), 1, false);
                    break;
                case 7:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.turds), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.turds2), 1, false);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.turds3), 1, false);
                    resBoxGroup2[3].AssignResource(GM.player.GetResource(ResourceType.turds4), 1, false);
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.turds5), 1, false);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.turds6), 1, false);
                    break;
                case 8:
                    resBoxGroup2[0].AssignResource(GM.player.GetResource(ResourceType.mathFragments), 1, true);
                    resBoxGroup2[1].AssignResource(GM.player.GetResource(ResourceType.marketCredits), 1, marketplace);
                    resBoxGroup2[2].AssignResource(GM.player.GetResource(ResourceType.QuestCrest), 1, marketplace);
                    resBoxGroup2[3].ClearResource();
                    resBoxGroup2[4].AssignResource(GM.player.GetResource(ResourceType.mullets5), 1, true);
                    resBoxGroup2[5].AssignResource(GM.player.GetResource(ResourceType.mullets6), 1, true);
                    break;
            }
        }
    }
    /// <summary>
    /// Updates the faction icon, its tooltip and the no-faction label. When factions are locked it
    /// hides the icon and returns early, leaving the label's state as it was.
    /// </summary>
    public void ShowFactionOnHeader()
    {
        if (!GM.player.IsUnlocked(Unlocks.factions))
        {
            factionIcon.gameObject.SetActive(false);
            return;
        }
        else
        {
            factionIcon.gameObject.SetActive(true);
        }
        // A faction id of 0 means the player is in no faction; any other value reads the icon,
        // name and description from factionMgr.currentFaction.
        if (GM.player.currentFactionID != 0)
        {
            noFactionLabel.gameObject.SetActive(false);
            factionIcon.sprite = GM.factionMgr.currentFaction.GetData().icon;
            // The tooltip is keyed by the icon GameObject's name, so renaming that object in the
            // scene breaks the link to this text.
            GM.tooltipPopup.tooltips[factionIcon.name] = GM.factionMgr.currentFaction.GetData().factionName + "\n" + GM.factionMgr.currentFaction.GetData().description;
        }
        else
        {
            noFactionLabel.gameObject.SetActive(true);
            // GM.empty replaces the last faction's sprite, so the old icon doesn't stay behind the
            // label.
            factionIcon.sprite = GM.empty;
            GM.tooltipPopup.tooltips[factionIcon.name] = "You are not a member of any faction. Going rogue, I guess? That could be smart, but since this is you we're talking about, I'm guessing it is dumb.";
        }
    }
    /// <summary>
    /// Redraws the three-line worker readout (available, total, max) and raises or clears general
    /// alert 3. It does nothing unless the cached workers flag was set in SetupOnStartup.
    /// </summary>
    public void UpdateWorkerHeaderText()
    {
        if (!workers)
            return;

        // Green when no workers are free (0 or fewer) and red when any are idle, marking idle
        // workers as the state to act on.
        string color = "green";
        if (GM.player.fortress.GetAvailableWorkers(GM) > 0)
        {
            color = "red";
        }
        // TextMeshPro rich-text tags colour only the first line; the total and the max below it
        // stay in the default colour.
        workerText.text = "<color="+ color + ">" + GM.player.fortress.GetAvailableWorkers(GM).ToString() + "</color>\n" + GM.player.fortress.workers.ToString() + "\n" + GM.fortressMgr.maxWorkers.ToString();
        if (GM.player.fortress.GetAvailableWorkers(GM) > 0)
        {
            // Alert 3 is added while any workers are idle and cleared once none are. Example: 2
            // available workers produce the message "You have 2 worker…", with the ending from
            // PluralOrNot(2).
            GM.overviewMgr.AddGeneralAlert(3, "You have " + GM.player.fortress.GetAvailableWorkers(GM) + " worker" + CustomFunctions.PluralOrNot(GM.player.fortress.GetAvailableWorkers(GM)) + " sitting around doing nothing!", 30);
        }
        else
        {
            GM.overviewMgr.ClearGeneralAlert(3);
        }
    }
}
