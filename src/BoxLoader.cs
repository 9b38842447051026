using System.Collections.Generic;

/// <summary>
/// 箱子表和箱子掉落表读取
/// </summary>
public class BoxLoader {

    private static Dictionary<int, BoxOriData> datas = new Dictionary<int, BoxOriData>();
    private static List<BoxDropOriData> drops = new List<BoxDropOriData>();
    private static BoxRealtimeData realtimeData;

    /// <summary>
    /// 加载数据: no box has a later reward at first
    /// </summary>
    public static void LoadData() {
        string[] lines = TxtReadUtil.ReadFromFileInResources(MyString.BoxDir);
        object[] datasAll = ParseData.ParseObjects(typeof(BoxOriData), lines, 0, lines.Length);
        for (int i = 0; i < datasAll.Length; i++) {
            BoxOriData data = (BoxOriData)datasAll[i];
            datas.Add(data.ID, data);
        }
        lines = TxtReadUtil.ReadFromFileInResources(MyString.BoxDropDir);
        foreach (object drop in ParseData.ParseObjects(typeof(BoxDropOriData), lines, 0, lines.Length)) {
            drops.Add((BoxDropOriData)drop);
        }
        realtimeData = new BoxRealtimeData();
    }

    public static BoxOriData GetBoxOriData(int ID) {
        return datas[ID];
    }

    public static BoxRealtimeData GetBoxRealtimeData() {
        return realtimeData;
    }

    /// <summary>
    /// 该箱子该等级的掉落
    /// </summary>
    public static List<BoxDropOriData> GetBoxDrops(BoxType boxType, BoxDropLevel level) {
        return drops.FindAll(drop => drop.boxType == boxType && drop.dropLevel == level);
    }

    /// <summary>
    /// True when every clothes, gun and knife drop of that box and level is owned. A level that
    /// drops goods only is never owned.
    /// </summary>
    public static bool IsBoxDropOwend(BoxType boxType, BoxDropLevel level) {
        bool hasItem = false;
        foreach (BoxDropOriData drop in GetBoxDrops(boxType, level)) {
            if (drop.dropType == BoxDropType.Goods)
                continue;
            if (!IsDropOwned(drop))
                return false;
            hasItem = true;
        }
        return hasItem;
    }

    /// <summary>
    /// One drop of that box and level at random, leaving out what is already owned. With nothing
    /// left the refs stay as they are.
    /// </summary>
    public static void GetBoxDropItem(BoxType boxType, BoxDropLevel level, ref BoxDropType type, ref int id, ref int num) {
        List<BoxDropOriData> left = GetBoxDrops(boxType, level).FindAll(drop => !IsDropOwned(drop));
        if (left.Count == 0)
            return;
        BoxDropOriData result = left[UnityEngine.Random.Range(0, left.Count)];
        type = result.dropType;
        id = result.dropID;
        num = result.dropNum;
    }

    public static bool IsDropOwned(BoxDropOriData drop) {
        switch (drop.dropType) {
            case BoxDropType.Clothes:
                return ClothesLoader.GetClothesRealtimeData(drop.dropID).own;
            case BoxDropType.Guns:
                return GunLoader.GetGunRealtimeData(drop.dropID).own;
            case BoxDropType.Knifes:
                return KnifeLoader.GetKnifeRealtimeData(drop.dropID).own;
        }
        return false;
    }
}
