/*
 * Fills a player by hand, loads the header through HeaderScene and prints each shown part with its
 * visible boxes, the worker text, the faction tooltip and the raised alerts. A `rotate` line on
 * standard input calls ManualRotate and prints again. Any other line gets a short reply, and the
 * loop ends when input runs out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Loads the header with a player as a save would fill it and prints what the header shows. Each line
// `rotate` on standard input is a click on the rotation button.
Player player = new Player();
player.unlocks.AddRange(new[] { Unlocks.particles, Unlocks.workers, Unlocks.mullets, Unlocks.factions });
player.GetResource(ResourceType.mullets).amount = 1250;
player.GetResource(ResourceType.mullets3).amount = 40;
player.GetResource(ResourceType.ooze).amount = 12.5;
player.GetResource(ResourceType.wood2).amount = 7;
player.GetResource(ResourceType.marketCredits).amount = 15;
player.GetResource(ResourceType.particles).amount = 3;
player.currentFactionID = 1;
// Five workers with three assigned leave two idle, which is enough to raise the idle-worker alert.
player.fortress.workers = 5;
player.fortress.assignedWorkers = 3;

GameManager GM = HeaderScene.Load(player);
Print(GM);
string line;
// ReadLine returns null at the end of input, and that ends the loop.
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim() == "rotate")
    {
        GM.headerMgr.ManualRotate();
        Print(GM);
    }
    else
    {
        Console.WriteLine("Only `rotate` is understood.");
    }
}

static void Print(GameManager GM)
{
    HeaderMgr header = GM.headerMgr;
    Console.WriteLine("== Header, locked tab " + GM.player.settings.lockedHeaderTab);
    foreach (Transform part in new[] { header.particleContainer, header.workerContainer, header.stdResContainer1, header.stdResContainer2,
        header.blacksmithContainer, header.divingContainer, header.gardenContainer, header.rotationBox, header.factionIcon.transform, header.noFactionLabel })
    {
        // activeSelf reads only the part's own flag, and GetComponentsInChildren then skips any
        // hidden boxes inside a shown part.
        if (!part.gameObject.activeSelf)
            continue;
        Console.WriteLine(part.name);
        foreach (ResourceBox box in part.GetComponentsInChildren<ResourceBox>())
        {
            Console.WriteLine("  " + (box.resource == null ? "(empty)" : box.resource.type.ToString()) + ": " + box.text.text);
        }
    }
    // The text stays null while workers are locked, and the ?. operator keeps that case from
    // throwing.
    Console.WriteLine("Worker text: " + header.workerText.text?.Replace("\n", " / "));
    Console.WriteLine("Faction tooltip: " + GM.tooltipPopup.tooltips.GetValueOrDefault(header.factionIcon.name)?.Replace("\n", " / "));
    // SortedDictionary lists the alerts in ascending id order.
    foreach (KeyValuePair<int, string> alert in GM.overviewMgr.generalAlerts)
    {
        Console.WriteLine("Alert " + alert.Key + ": " + alert.Value);
    }
}
