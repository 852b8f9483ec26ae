/*
 * Builds a new list of artifact ids on each call, so callers may modify it without affecting later
 * calls.
 */
using System.Collections.Generic;
public partial class ArtifactsDB
{
    public static List<int> GetArtifactIdList(bool unlock = false)
    {
        List<int> artifactIds = new List<int>
        {80,90,94,100,103,105,101,102,110,112,115,116,119,120,134,135,136,121,126,141,150,151,155,190,191,192,193,122,160,162,200,209,211,210,123,172,500,124,181,182,300,501,220,550,551,600,250};
        // With the default unlock of false, 1000 is appended as the last entry.
        if (!unlock)
        {
            artifactIds.Add(1000);
        }
        return artifactIds;
    }
}
