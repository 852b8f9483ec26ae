/// <summary>
/// Enumerations for unlocks, features, settings and item kinds; the last six declare no members.
/// </summary>
public enum Unlocks
{
    particles,
    workers,
    mullets,
    factions
}

public enum Feature
{
    marketplace
}

public enum SettingType
{
    leanTween
}

public enum ItemType { }
public enum EquipSlot { }
public enum Element { }
public enum WeaponType { }
public enum ItemUseScope { }
public enum TargetType { }
