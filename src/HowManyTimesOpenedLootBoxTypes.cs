/*
 * Serializable counter of how many times each loot box type has been opened, stored as a list of
 * type-and-count pairs inside the saved player data. A type missing from the list counts as zero.
 * Adding to a type that is not yet present creates its entry, so each type appears at most once.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class HowManyTimesOpenedLootBoxTypes {

    /// <summary>
    /// A single entry. The count is unsigned, so it can only grow through AddOpenedTimesCounter.
    /// </summary>
    [System.Serializable]
    public class HowManyTimesOpenedLootBoxType {
        public LootBoxType lootBoxType;
        public uint count;

        public HowManyTimesOpenedLootBoxType(LootBoxType lootBoxType, uint count = 0) {
            this.lootBoxType = lootBoxType;
            this.count = count;
        }
    }

    /// <summary>
    /// Kept as a List rather than a Dictionary so Unity's serializer can store it. Lookups are
    /// linear, which stays cheap for the small number of loot box types.
    /// </summary>
    [SerializeField]
    List<HowManyTimesOpenedLootBoxType> list = new List<HowManyTimesOpenedLootBoxType>();

    public uint GetHowManyTimesOpened(LootBoxType lootBoxType) {
        for (int i = 0; i < list.Count; ++i) {
            if (list[i].lootBoxType == lootBoxType) {
                return list[i].count;
            }
        }
        return 0;
    }

    /// <summary>
    /// Finds the existing entry or appends a new one with count 0, then adds the given count. For
    /// example, the first call for a type leaves it at 1.
    /// </summary>
    public void AddOpenedTimesCounter(LootBoxType lootBoxType, uint count = 1) {
        HowManyTimesOpenedLootBoxType types = null;
        for (int i = 0; i < list.Count; ++i) {
            if (list[i].lootBoxType == lootBoxType) {
                types = list[i];
                break;
            }
        }

        if (types == null) {
            types = new HowManyTimesOpenedLootBoxType(lootBoxType);
            list.Add(types);
        }

        types.count += count;
    }
}
