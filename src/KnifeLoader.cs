/*
 * Reads the knife table into two dictionaries keyed by row ID, one holding the row and one a new
 * not-owned record. The getters index them unchecked, so an unknown ID, or a call before LoadData,
 * throws KeyNotFoundException.
 */
using System.Collections.Generic;

/// <summary>
/// 刀表读取
/// </summary>
public class KnifeLoader {

    private static Dictionary<int, KnifeOriData> datas = new Dictionary<int, KnifeOriData>();
    private static Dictionary<int, KnifeRealtimeData> realtimeDatas = new Dictionary<int, KnifeRealtimeData>();

    /// <summary>
    /// 加载数据: nothing is owned at first
    /// </summary>
    public static void LoadData() {
        string[] lines = TxtReadUtil.ReadFromFileInResources(MyString.KnifeDir);
        object[] datasAll = ParseData.ParseObjects(typeof(KnifeOriData), lines, 0, lines.Length);
        for (int i = 0; i < datasAll.Length; i++) {
            KnifeOriData data = (KnifeOriData)datasAll[i];
            datas.Add(data.ID, data);
            // Each record starts with own false; a repeated ID throws at the first Add.
            realtimeDatas.Add(data.ID, new KnifeRealtimeData());
        }
    }

    public static KnifeOriData GetKnifeOriData(int ID) {
        return datas[ID];
    }

    public static KnifeRealtimeData GetKnifeRealtimeData(int ID) {
        return realtimeDatas[ID];
    }
}
