/*
 * Checks the static data tables. These cover the artifact id list, the plant tiers, and the prep
 * and replant times built from a tier's growth duration.
 */
using System.Collections.Generic;
using Xunit;

public class DataTests
{
    [Fact]
    public void ArtifactIdListAppends1000OnlyByDefaultAndIsNewOnEveryCall()
    {
        List<int> byDefault = ArtifactsDB.GetArtifactIdList();
        List<int> unlocked = ArtifactsDB.GetArtifactIdList(true);
        Assert.Equal(48, byDefault.Count);
        Assert.Equal(1000, byDefault[47]);
        // The default list is the unlocked list with 1000 appended as its 48th entry.
        Assert.Equal(unlocked, byDefault.GetRange(0, 47));
        Assert.DoesNotContain(1000, unlocked);
        // Clearing the returned list still leaves the next call at 48 entries, so each call builds
        // its own list.
        byDefault.Clear();
        Assert.Equal(48, ArtifactsDB.GetArtifactIdList().Count);
    }

    [Fact]
    public void HigherPlantTiersGrowLessAndTakeLonger()
    {
        PlantData previous = PlantData.GetPlantData(1);
        Assert.Equal(3600f, previous.minimumGrowthDuration);
        // Each tier from 2 to 30 is checked against the tier before it.
        for (int id = 2; id <= 30; id++)
        {
            PlantData plant = PlantData.GetPlantData(id);
            Assert.Equal(id, plant.tier);
            Assert.Equal("garden" + id, plant.type.ToString());
            Assert.True(plant.baseGrowthAmount < previous.baseGrowthAmount, "tier " + id);
            Assert.True(plant.minimumGrowthDuration > previous.minimumGrowthDuration, "tier " + id);
            previous = plant;
        }
        Assert.Null(PlantData.GetPlantData(0));
        Assert.Null(PlantData.GetPlantData(31));
    }

    [Fact]
    public void PrepAndReplantTimesScaleTheBaseDuration()
    {
        // Tier 2 grows for 1 h 20 min, 4800 s.
        Assert.Equal(4800f, PlantData.GetEffectivePrepTime(2, 2, 1));
        Assert.Equal(1920f, PlantData.GetEffectiveReplantTime(2, 2, 1));
        // Halving the second argument and doubling the third quadruples the expected time, from
        // 4800 to 19200.
        Assert.Equal(19200f, PlantData.GetEffectivePrepTime(2, 1, 2));
        // A second argument of 0 is expected to give infinity rather than an exception.
        Assert.Equal(float.PositiveInfinity, PlantData.GetEffectivePrepTime(2, 0, 1));
    }
}
