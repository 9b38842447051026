/*
 * Reads the gun table into two dictionaries keyed by each row's ID: the row itself and a fresh
 * ownership record. The getters index them directly, so an unknown ID, or any call before
 * LoadData, throws.
 */
using System.Collections.Generic;

/// <summary>
/// 枪械表读取
/// </summary>
public class GunLoader {

    private static Dictionary<int, GunOriData> datas = new Dictionary<int, GunOriData>();
    private static Dictionary<int, GunRealtimeData> realtimeDatas = new Dictionary<int, GunRealtimeData>();

    /// <summary>
    /// 加载数据: nothing is owned at first
    /// </summary>
    public static void LoadData() {
        string[] lines = TxtReadUtil.ReadFromFileInResources(MyString.GunDir);
        object[] datasAll = ParseData.ParseObjects(typeof(GunOriData), lines, 0, lines.Length);
        for (int i = 0; i < datasAll.Length; i++) {
            GunOriData data = (GunOriData)datasAll[i];
            datas.Add(data.ID, data);
            // A repeated ID makes the first Add throw, so both dictionaries keep the same keys.
            realtimeDatas.Add(data.ID, new GunRealtimeData());
        }
    }

    public static GunOriData GetGunOriData(int ID) {
        return datas[ID];
    }

    public static GunRealtimeData GetGunRealtimeData(int ID) {
        return realtimeDatas[ID];
    }
}
