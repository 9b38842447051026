using System.Collections.Generic;

/// <summary>
/// 物品表读取: one row for each goods type
/// </summary>
public class GoodsLoader {

    private static Dictionary<int, GoodsOriData> datas = new Dictionary<int, GoodsOriData>();
    private static Dictionary<DropGoodsType, GoodsRealtimeData> realtimeDatas = new Dictionary<DropGoodsType, GoodsRealtimeData>();

    /// <summary>
    /// 加载数据: the player starts with none of each goods
    /// </summary>
    public static void LoadData() {
        string[] lines = TxtReadUtil.ReadFromFileInResources(MyString.GoodsDir);
        object[] datasAll = ParseData.ParseObjects(typeof(GoodsOriData), lines, 0, lines.Length);
        for (int i = 0; i < datasAll.Length; i++) {
            GoodsOriData data = (GoodsOriData)datasAll[i];
            datas.Add(data.ID, data);
            realtimeDatas.Add(data.dropGoodsType, new GoodsRealtimeData());
        }
    }

    public static GoodsOriData GetGoodsOriData(int ID) {
        return datas[ID];
    }

    public static GoodsRealtimeData GetGoodsRealtimeData(DropGoodsType goodsType) {
        return realtimeDatas[goodsType];
    }

    /// <summary>
    /// 是否有足够空间: the player's count of that goods plus num fits its capacity
    /// </summary>
    public static bool GetGoodHasEnooughSpace(DropGoodsType goodsType, int num) {
        foreach (GoodsOriData data in datas.Values) {
            if (data.dropGoodsType == goodsType)
                return realtimeDatas[goodsType].num + num <= data.maxNum;
        }
        return false;
    }
}
