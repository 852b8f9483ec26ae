/*
 * Loads the header through HeaderScene with hand-filled players and asserts what becomes visible.
 * The checks cover unlocked parts, the restored locked tab, rotation through the nine standard
 * tabs, special panels, the faction icon and the worker text with its alert. A test can change the
 * player after loading and call a HeaderMgr method again, which shows that these methods re-read
 * the player on every call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HeaderTests
{
    /// <summary>
    /// Makes a player with only the given unlocks and everything else at its defaults.
    /// </summary>
    static Player NewPlayer(params Unlocks[] unlocks)
    {
        Player player = new Player();
        player.unlocks.AddRange(unlocks);
        return player;
    }

    // The shown boxes of a container: resource and text, "empty" for a cleared box.
    static string[] Shown(Transform container)
    {
        // A hidden container yields no entries, because hidden objects and everything below them
        // are skipped.
        return container.GetComponentsInChildren<ResourceBox>()
            .Select(box => (box.resource == null ? "empty" : box.resource.type.ToString()) + " " + box.text.text).ToArray();
    }

    [Fact]
    public void StartShowsTheUnlockedPartsAndRestoresTheLockedTab()
    {
        Player player = NewPlayer(Unlocks.particles, Unlocks.workers, Unlocks.mullets);
        // Tab 3 is odd, yet the startup asserts see it in the first container; only rotation
        // alternates between the containers.
        player.settings.lockedHeaderTab = 3;
        player.GetResource(ResourceType.particles).amount = 2;
        // The ore slot is shown even at zero, while ore2 and ore3 stay hidden at zero, so tab 3
        // lists exactly ore and ore4.
        player.GetResource(ResourceType.ore4).amount = 5;
        HeaderMgr header = HeaderScene.Load(player).headerMgr;
        Assert.True(header.particleContainer.gameObject.activeSelf);
        Assert.Equal("2.0", header.particleBox.text.text);
        Assert.True(header.workerContainer.gameObject.activeSelf);
        Assert.True(header.rotationBox.gameObject.activeSelf);
        // The icon is hidden because factions are not unlocked.
        Assert.False(header.factionIcon.gameObject.activeSelf);
        Assert.False(header.stdResContainer2.gameObject.activeSelf);
        Assert.Equal(new[] { "ore 0.0", "ore4 5.0" }, Shown(header.stdResContainer1));

        // With no unlocks, every part checked below stays hidden.
        HeaderMgr locked = HeaderScene.Load(NewPlayer()).headerMgr;
        Assert.False(locked.particleContainer.gameObject.activeSelf);
        Assert.False(locked.workerContainer.gameObject.activeSelf);
        Assert.False(locked.rotationBox.gameObject.activeSelf);
        Assert.False(locked.stdResContainer1.gameObject.activeSelf);
        Assert.False(locked.stdResContainer2.gameObject.activeSelf);

        Player diving = NewPlayer(Unlocks.mullets);
        // Tab 10 is the diving panel's id, so neither standard container shows.
        diving.settings.lockedHeaderTab = 10;
        header = HeaderScene.Load(diving).headerMgr;
        Assert.True(header.divingContainer.gameObject.activeSelf);
        Assert.False(header.stdResContainer1.gameObject.activeSelf);
        Assert.False(header.stdResContainer2.gameObject.activeSelf);
    }

    [Fact]
    public void ManualRotateCyclesTabsZeroToEightAlternatingTheContainers()
    {
        // The first resource on each of the tabs 0 to 8.
        ResourceType[] firstOfTab = { ResourceType.mullets, ResourceType.ooze, ResourceType.wood, ResourceType.ore, ResourceType.gems,
            ResourceType.runestones, ResourceType.prints, ResourceType.turds, ResourceType.mathFragments };
        Player player = NewPlayer(Unlocks.mullets);
        // The nonzero amount makes the prints4 slot visible on tab 6.
        player.GetResource(ResourceType.prints4).amount = 4;
        HeaderMgr header = HeaderScene.Load(player).headerMgr;
        // Rotating nine times from tab 0 wraps back to 0. The container alternates with the
        // rotation count, so tab 0 comes back in the second container.
        for (int tab = 1; tab <= 9; tab++)
        {
            header.ManualRotate();
            Assert.Equal(tab % 9, player.settings.lockedHeaderTab);
            Transform shown = tab % 2 == 1 ? header.stdResContainer2 : header.stdResContainer1;
            Transform hidden = tab % 2 == 1 ? header.stdResContainer1 : header.stdResContainer2;
            Assert.True(shown.gameObject.activeSelf);
            Assert.False(hidden.gameObject.activeSelf);
            Assert.StartsWith(firstOfTab[tab % 9] + " ", Shown(shown)[0]);
            if (tab == 8)
            {
                // Slot 3 showed prints4 on tab 6; the market boxes hide while the marketplace is locked.
                Assert.Equal(new[] { "mathFragments 0.0", "empty ", "mullets5 0.0", "mullets6 0.0" }, Shown(shown));
            }
        }

        Player market = NewPlayer(Unlocks.mullets);
        // The open marketplace adds the marketCredits and QuestCrest slots that tab 8 hid before.
        market.GetFeature(Feature.marketplace).unlocked = true;
        // A single rotation moves tab 7 to tab 8, and being an odd rotation count, it fills the
        // second container.
        market.settings.lockedHeaderTab = 7;
        header = HeaderScene.Load(market).headerMgr;
        header.ManualRotate();
        Assert.Equal(new[] { "mathFragments 0.0", "marketCredits 0.0", "QuestCrest 0.0", "empty ", "mullets5 0.0", "mullets6 0.0" },
            Shown(header.stdResContainer2));
    }

    [Fact]
    public void SpecialRotationShowsOnePanelAndEndingItRestoresTheLockedTab()
    {
        Player player = NewPlayer(Unlocks.mullets);
        player.settings.lockedHeaderTab = 2;
        HeaderMgr header = HeaderScene.Load(player).headerMgr;
        Transform[] panels = { header.blacksmithContainer, header.divingContainer, header.gardenContainer };
        // Ids 9, 10 and 11 stand for the blacksmith, diving and garden panels, and each call
        // leaves only its own panel shown.
        for (int id = 9; id <= 11; id++)
        {
            header.InitiateSpecialRotation(id);
            Assert.False(header.rotationBox.gameObject.activeSelf);
            Assert.False(header.stdResContainer1.gameObject.activeSelf);
            Assert.False(header.stdResContainer2.gameObject.activeSelf);
            Assert.Equal(new[] { id == 9, id == 10, id == 11 }, panels.Select(panel => panel.gameObject.activeSelf));
        }
        // Ending the rotation restores locked tab 2, where wood is the only slot left shown when
        // every amount is zero.
        header.EndSpecialRotation();
        Assert.True(header.rotationBox.gameObject.activeSelf);
        Assert.False(header.gardenContainer.gameObject.activeSelf);
        Assert.Equal(new[] { "wood 0.0" }, Shown(header.stdResContainer1));
    }

    [Fact]
    public void FactionIconShowsTheFactionOrNoneAndHidesWhileLocked()
    {
        Player player = NewPlayer(Unlocks.factions);
        // Faction 2's name and description make up the tooltip, which is keyed by the icon
        // object's name.
        player.currentFactionID = 2;
        GameManager GM = HeaderScene.Load(player);
        HeaderMgr header = GM.headerMgr;
        Assert.True(header.factionIcon.gameObject.activeSelf);
        Assert.False(header.noFactionLabel.gameObject.activeSelf);
        Assert.NotNull(header.factionIcon.sprite);
        // The icon comes from the faction table, so it is a different sprite from the blank one.
        Assert.NotSame(GM.empty, header.factionIcon.sprite);
        Assert.Equal("Second Faction\nPlaceholder description of the second faction.", GM.tooltipPopup.tooltips["FactionIcon"]);

        // With faction 0 there is no faction, so the label shows and the icon falls back to the
        // blank sprite.
        player.currentFactionID = 0;
        header.ShowFactionOnHeader();
        Assert.True(header.noFactionLabel.gameObject.activeSelf);
        Assert.Same(GM.empty, header.factionIcon.sprite);
        Assert.StartsWith("You are not a member of any faction.", GM.tooltipPopup.tooltips["FactionIcon"]);

        // Taking the unlock away hides the icon on the next call.
        player.unlocks.Remove(Unlocks.factions);
        header.ShowFactionOnHeader();
        Assert.False(header.factionIcon.gameObject.activeSelf);
    }

    [Fact]
    public void WorkerTextShowsIdleWorkersAndTheAlertStaysUpUntilNoneIsIdle()
    {
        Player player = NewPlayer(Unlocks.workers);
        // Four workers with three assigned leave one idle. The text lines are the idle count in
        // red, the total and the cap, and the alert sits under id 3.
        player.fortress.workers = 4;
        player.fortress.assignedWorkers = 3;
        GameManager GM = HeaderScene.Load(player);
        Assert.Equal("<color=red>1</color>\n4\n10", GM.headerMgr.workerText.text);
        Assert.Equal("You have 1 worker sitting around doing nothing!", GM.overviewMgr.generalAlerts[3]);

        // Three idle workers replace the alert under the same id, so only one entry remains.
        player.fortress.assignedWorkers = 1;
        GM.headerMgr.UpdateWorkerHeaderText();
        Assert.Equal("You have 3 workers sitting around doing nothing!", Assert.Single(GM.overviewMgr.generalAlerts).Value);

        // With no idle workers the count turns green and the alert is cleared.
        player.fortress.assignedWorkers = 4;
        GM.headerMgr.UpdateWorkerHeaderText();
        Assert.Equal("<color=green>0</color>\n4\n10", GM.headerMgr.workerText.text);
        Assert.Empty(GM.overviewMgr.generalAlerts);

        // While workers are locked, the text is never written and no alert appears, even though
        // two workers are idle.
        Player locked = NewPlayer();
        locked.fortress.workers = 2;
        GM = HeaderScene.Load(locked);
        Assert.Null(GM.headerMgr.workerText.text);
        Assert.Empty(GM.overviewMgr.generalAlerts);
    }
}
