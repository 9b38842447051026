/*
 * Reads the clothes table into two dictionaries keyed by row ID, the row itself and an ownership
 * record that starts unowned, which the getters return by ID and IsSuit compares by suit.
 */
using System.Collections.Generic;

/// <summary>
/// 服装表读取
/// </summary>
public class ClothesLoader {

    private static Dictionary<int, ClothesOriData> datas = new Dictionary<int, ClothesOriData>();
    private static Dictionary<int, ClothesRealtimeData> realtimeDatas = new Dictionary<int, ClothesRealtimeData>();

    /// <summary>
    /// 加载数据: every piece starts not owned
    /// </summary>
    public static void LoadData() {
        string[] lines = TxtReadUtil.ReadFromFileInResources(MyString.ClothesDir);
        object[] datasAll = ParseData.ParseObjects(typeof(ClothesOriData), lines, 0, lines.Length);
        for (int i = 0; i < datasAll.Length; i++) {
            ClothesOriData data = (ClothesOriData)datasAll[i];
            // Add throws on a repeated ID, so table IDs must be unique and loading must run only
            // once.
            datas.Add(data.ID, data);
            realtimeDatas.Add(data.ID, new ClothesRealtimeData());
        }
    }

    public static ClothesOriData GetClothesOriDataID(int ID) {
        return datas[ID];
    }

    public static ClothesRealtimeData GetClothesRealtimeData(int ID) {
        return realtimeDatas[ID];
    }

    /// <summary>
    /// 是否是一套: the three pieces belong to the same suit
    /// </summary>
    public static bool IsSuit(int headID, int bodyID, int pantID) {
        int suit = datas[headID].suit;
        // headID decides the suit: -1 gives false; suits 3, 3, 3 give true, 3, 3, -1 false.
        return suit >= 0 && datas[bodyID].suit == suit && datas[pantID].suit == suit;
    }
}
