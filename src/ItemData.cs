/*
 * Holds one item definition's fixed attributes as readonly fields, which only initializers or
 * constructors of this partial class can set and nothing can change afterward.
 */
using UnityEngine;

public partial class ItemData
{
    public readonly int id;
    public readonly ItemType type;
    public readonly string name;
    public readonly double baseValue;
    public readonly string desc;
    public readonly Sprite image;
    public readonly double level;
    public readonly int equipSetID;
    public readonly EquipSlot slot;
    public readonly int guaranteedPropertySlots;
    /// <summary>
    /// Readonly fixes only the array reference, so any code holding the array can still change its
    /// elements.
    /// </summary>
    public readonly double[] optionalSlotChance;
    public readonly Element defaultElement;
    /// <summary>
    /// Set to zero before any constructor body runs, so it stays zero unless a constructor assigns
    /// it.
    /// </summary>
    public readonly double chanceForRandomElement = 0d;
    public readonly WeaponType weaponType;
    public readonly bool craftable;
    public readonly float craftTimeRequired;
    public readonly ItemUseScope itemUseScope;
    public readonly Element effectElement;
    public readonly TargetType targetType;
    public readonly float useSpeed;
    public readonly float useCooldown;
    public readonly float replicationDelay;
    public readonly float replicateChance;
    public readonly int autoReplications;
    public readonly int concentratesTo;
    public readonly int dilutesTo;
    public readonly ResourceType resourceCostType;
}
