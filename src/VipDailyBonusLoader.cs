/*
 * Loads the VIP daily bonus table once into a static ID list and an ID-keyed dictionary, then
 * turns the player's spending into VIP points, a level from 0 to 7, and the perks for that level.
 * Points come from the achievement data, GetVipLevel maps them to a level, and the other methods
 * take that level as input. LoadData must run before GetVipDailyBonusOriData or GetLevelReward,
 * because both read the shared static collections it fills. GetLevelReward also depends on the
 * list keeping the table's row order, since it picks rows by position.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// VIP每日奖励Bonus 读取表
/// </summary>
public class VipDailyBonusLoader {

    
    private static int NUM = 27;
    /// <summary>
    /// Holds IDs in parse order; GetLevelReward relies on this order to map positions 0–26 onto
    /// rows.
    /// </summary>
    private static List<int> listVipDailyBonusID = new List<int>();
    /// <summary>
    /// Holds the same rows keyed by ID, so position lookups in the list resolve to full rows here.
    /// </summary>
    private static Dictionary<int, VipDailyBonusOriData> datas = new Dictionary<int, VipDailyBonusOriData>();
    
    /// <summary>
    /// 加载数据
    /// </summary>
    public static void LoadData() {
        // Nothing clears the collections first, so a second call re-adds every ID and
        // Dictionary.Add throws ArgumentException on the first repeat; a table with a duplicate ID
        // throws the same way.
        string[] lines = TxtReadUtil.ReadFromFileInResources(MyString.VipDailyBonusDir);
        VipDailyBonusOriData data = new VipDailyBonusOriData();
        object[] datasAll = ParseData.ParseObjects(data.GetType(), lines, 0, NUM);
        for (int i = 0; i < datasAll.Length; i++) {
            data = (VipDailyBonusOriData)datasAll[i];
            datas.Add(data.ID, data);
            listVipDailyBonusID.Add(data.ID);
        }

    }

   /// <summary>
   /// 获取奖励ID集合
   /// </summary>
    public static List<int> GetVipDailyBonusKindIDs() {
        // Returns the live static list, not a copy, so a caller that changes it also changes the
        // positions GetLevelReward picks from.
        return listVipDailyBonusID;
    }


    /// <summary>
    /// 根据ID获取奖励数据
    /// </summary>
    public static VipDailyBonusOriData GetVipDailyBonusOriData(int ID) {
        // The dictionary indexer throws KeyNotFoundException for an ID the table did not contain.
        return datas[ID];
    }

    /// <summary>
    /// 获取VIP点数
    /// </summary>
    public static int GetVipPoints() {
        AchievementRealtimeData data = AchievementLoader.GetAchievementRealtimeData();
        if (data == null) return 0;
        // Gems count one point each, and gold adds one point per full 200 through integer
        // division. For example, 100 gems and 30,399 gold give 100 + 151 = 251 points, which is
        // level 1.
        int points = data.spend_gem ;
        points += data.spend_gold / 200 ;
        return points;
    }

    /// <summary>
    /// 获取VIP等级
    /// </summary>
    public static int GetVipLevel() {
        int point = GetVipPoints();
        // Each threshold is the lower bound of the next level. For example, 999 points is level 2
        // and 1000 is level 3. These values must match GetCurLevelNeedPoints.
        if (point < 250)
            return 0;
        else if (point < 500)
            return 1;
        else if (point < 1000)
            return 2;
        else if (point < 1600)
            return 3;
        else if (point < 2400)
            return 4;
        else if (point < 3600)
            return 5;
        else if (point < 5000)
            return 6;
        else
            return 7;
    }

    /// <summary>
    /// VIP等级是否已满级
    /// </summary>
    public static bool IsCurLevelIsMaxLevel(int curLevel) {
        // Level 7 is the top value GetVipLevel can return.
        return curLevel >= 7;
    }
    /// <summary>
    /// 每个等级的到达时需要的点数
    /// </summary>
    public static int GetCurLevelNeedPoints(int curLevel) {
        // Returns the lower bound that GetVipLevel uses for each level. Any other level, including
        // 8 and negatives, gets 100000000, a target that spending never reaches in practice.
        switch (curLevel) {
            case 0:
                return 0;
            case 1:
                return 250;
            case 2:
                return 500;
            case 3:
                return 1000;
            case 4:
                return 1600;
            case 5:
                return 2400;
            case 6:
                return 3600;
            case 7:
                return 5000;
            default:
                return 100000000;
        }
    }
    /// <summary>
    /// 当前VIP等级是否有奖励
    /// </summary>
    public static bool HaveReward(int curLevel) {
        // Matches GetLevelReward, which adds nothing for levels below 2.
        return curLevel >= 2;
    }

    /// <summary>
    /// 获取当前等级的点数产生奖励
    /// </summary>
    public static void GetLevelReward(int level,ref List<int> item_ids ,ref List<int> item_nums) {
        // The starting values are only kept for cases 2–7, where they are overwritten anyway. Any
        // other level returns before any draw.
        int numMin = 0;
        int numMax = 26;
        switch (level) {

            // Levels are paired so each pair shares a block of nine table positions: 0–8, 9–17 or
            // 18–26. The table must therefore hold at least 27 rows in the right order.
            case 2:
            case 3:
                numMin = 0;
                numMax = 8;
                break;
            case 4:
            case 5:
                numMin = 9;
                numMax = 17;
                break;
            case 6:
            case 7:
                numMin = 18;
                numMax = 26;
                break;
            default:
                return;

        }
        // UnityEngine.Random.Range with int arguments excludes the maximum, so numMax + 1 makes
        // numMax itself reachable.
        int resultID1 = UnityEngine.Random.Range(numMin, numMax + 1);
        int resultID2 = UnityEngine.Random.Range(numMin, numMax + 1);
        // Draws again until the second pick differs from the first, so the two rewards always come
        // from different rows. With nine choices, each redraw matches only one in nine times.
        while (resultID1 == resultID2) {
             resultID2 = UnityEngine.Random.Range(numMin, numMax + 1);
        }
        // Appends to the caller's lists without clearing them, so calling this twice with the same
        // lists leaves four entries in each. Only the item1 fields of each row are used.
        item_ids.Add(datas[listVipDailyBonusID[resultID1]].item1_id);
        item_ids.Add(datas[listVipDailyBonusID[resultID2]].item1_id);
        item_nums.Add(datas[listVipDailyBonusID[resultID1]].item1_num);
        item_nums.Add(datas[listVipDailyBonusID[resultID2]].item1_num);
        


    }

    /// <summary>
    /// 获取当前等级的描述
    /// </summary>
    public static string GetCurLevelDescribe(int curLevel) {
        string show_VipDescribe = string.Empty;
        string commonDescribe1 = string.Empty;
        string commonDescribe2 = string.Empty;
        string commonDescribe3 = string.Empty;
        string commonDescribe4 = string.Empty;
        string commonDescribe5 = string.Empty;

        // These lines describe the same amounts that SetVipPropertyAdd applies, so the two
        // switches must change together.
        switch (curLevel) {
            case 0:

                break;
            case 1:
                commonDescribe1 = "1.每天3次免费";
                commonDescribe2 = string.Empty;
                commonDescribe3 = string.Empty;
                commonDescribe4 = string.Empty;
                commonDescribe5 = string.Empty;
                break;
            case 2:
                commonDescribe1 = "1.每天3次免费";
                commonDescribe2 = "2.每天免费供应";
                commonDescribe3 = string.Empty;
                commonDescribe4 = string.Empty;
                commonDescribe5 = string.Empty;
                break;
            case 3:
                commonDescribe1 = "1.每天4次免费";
                commonDescribe2 = "2.每天免费供应";
                commonDescribe3 = "3.血量增加 +30";
                commonDescribe4 = string.Empty;
                commonDescribe5 = string.Empty;
                break;
            case 4:
                commonDescribe1 = "1.每天4次免费";
                commonDescribe2 = "2.每天免费供应";
                commonDescribe3 = "3.血量增加 +30";
                commonDescribe4 = "4.伤害增加 +10%";
                commonDescribe5 = string.Empty;
                break;
            case 5:
                commonDescribe1 = "1.每天5次免费";
                commonDescribe2 = "2.每天免费供应";
                commonDescribe3 = "3.血量增加 +30";
                commonDescribe4 = "4.伤害增加 +10%";
                commonDescribe5 = "5.防御值 +8";
                break;
            case 6:
                commonDescribe1 = "1.每天7次免费";
                commonDescribe2 = "2.每天免费供应";
                commonDescribe3 = "3.血量增加 +40";
                commonDescribe4 = "4.伤害增加 +20%";
                commonDescribe5 = "5.防御值 +12";
                break;
            case 7:
                commonDescribe1 = "1.每天10次免费";
                commonDescribe2 = "2.每天免费供应";
                commonDescribe3 = "3.血量增加 +50";
                commonDescribe4 = "4.伤害增加 +40%";
                commonDescribe5 = "5.防御值 +12";
                break;
            default:

                break;
        }
        // Always joins all five slots, so empty slots become blank lines. Level 0 or an unknown
        // level returns just four newlines.
        show_VipDescribe = commonDescribe1 + "\n" + commonDescribe2 + "\n" + commonDescribe3
            + "\n" + commonDescribe4 + "\n" + commonDescribe5;
        return show_VipDescribe;
    }

    /// <summary>
    /// 当前VIP等级对于游戏初始数值的影响
    /// </summary>
    public static void SetVipPropertyAdd(int curLevel,PropertyAdd propertyAdd) {
        // Adds to the values already in propertyAdd instead of setting them, so applying it twice
        // to the same object doubles the bonus. Unknown levels leave the object unchanged.
        switch (curLevel) {
            case 0:
                break;
            case 1:

                propertyAdd.FreeContinueTimes = propertyAdd.FreeContinueTimes + 3;
                break;
            case 2:
                propertyAdd.FreeContinueTimes = propertyAdd.FreeContinueTimes + 3;

                break;
            case 3:
                propertyAdd.FreeContinueTimes = propertyAdd.FreeContinueTimes + 4;
                propertyAdd.HpIncrease = propertyAdd.HpIncrease+30;
                break;
            case 4:
                propertyAdd.FreeContinueTimes = propertyAdd.FreeContinueTimes + 4;
                propertyAdd.HpIncrease = propertyAdd.HpIncrease + 30;
                propertyAdd.AllDamageUp = propertyAdd.AllDamageUp + 0.1f;
                break;
            case 5:
                propertyAdd.FreeContinueTimes = propertyAdd.FreeContinueTimes + 5;
                propertyAdd.HpIncrease = propertyAdd.HpIncrease + 30;
                propertyAdd.AllDamageUp = propertyAdd.AllDamageUp + 0.1f;
                // Defence is raised by a fraction here (0.08f at level 5, 0.12f at levels 6 and
                // 7), while GetVipDefence returns 8 and 12 for those levels.
                propertyAdd.defence = propertyAdd.defence + 0.08f;
                break;
            case 6:
                propertyAdd.FreeContinueTimes = propertyAdd.FreeContinueTimes + 7;
                propertyAdd.HpIncrease = propertyAdd.HpIncrease + 40;
                propertyAdd.AllDamageUp = propertyAdd.AllDamageUp + 0.2f;
                propertyAdd.defence = propertyAdd.defence + 0.12f;
                break;
            case 7:
                propertyAdd.FreeContinueTimes = propertyAdd.FreeContinueTimes + 10;
                propertyAdd.HpIncrease = propertyAdd.HpIncrease + 50;
                propertyAdd.AllDamageUp = propertyAdd.AllDamageUp + 0.4f;
                propertyAdd.defence = propertyAdd.defence + 0.12f;
                break;
        }
    }

    /// <summary>
    /// 获取VIP添加的防御力
    /// </summary>
    public static int GetVipDefence(int curLevel) {
        // Levels 0–4 break out of the switch, and any level outside 0–7 matches no case. Both
        // reach the final return 0, so only levels 5–7 add defence.
        switch (curLevel) {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:

                return 8;

            case 6:
                return 12;
            case 7:
                return 12;

        }
        return 0;
    }
}
