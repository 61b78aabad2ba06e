using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the XP table from the resource PlayerXpData: an entry for each level it lists, and the default entry
/// for every other level.
/// </summary>
public class PlayerXpDataLoader {
    private const string PLAYER_XP_DATA_RESOURCE = "PlayerXpData";

    [System.Serializable]
    private class PlayerXpDataTable {
        public PlayerXpData defaultPlayerXpData;
        public List<PlayerXpData> playerXpData = new List<PlayerXpData>();
    }

    public PlayerXpData LoadDefaultPlayerXpData() {
        return LoadTable().defaultPlayerXpData;
    }

    public List<PlayerXpData> LoadPlayerXpData() {
        return LoadTable().playerXpData;
    }

    private PlayerXpDataTable table;

    private PlayerXpDataTable LoadTable() {
        if (table == null) {
            TextAsset tableText = Resources.Load<TextAsset>(PLAYER_XP_DATA_RESOURCE);
            table = JsonUtility.FromJson<PlayerXpDataTable>(tableText.text);
        }
        return table;
    }
}
