using System.Collections.Generic;

public class PlayerSettings
{
    /// <summary>
    /// The header tab the player last chose, restored on start.
    /// </summary>
    public int lockedHeaderTab;
    public List<SettingType> enabledSettings = new List<SettingType>();

    public void SetLockedHeaderTab(int tab)
    {
        lockedHeaderTab = tab;
    }
    public bool IsEnabled(SettingType setting)
    {
        return enabledSettings.Contains(setting);
    }
}
