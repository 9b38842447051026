// The start: loads the scene, sets a save's state and plays what a player does, printing what
// the game shows.
using System;
using System.Collections.Generic;

public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Scenes.LoadStart();
        ShowVip(600, 90000);
        ShowMission("Main", MissionString.MissionMainTitle[11], id => MissionString.GetLittleMissionMainDescribe(11, id));
        ShowMission("Branch", MissionString.MissionBranchTitle[9], id => MissionString.GetLittleMissionBranchDescribe(9, id));
        Console.WriteLine("non-violent mode: " + HarmoniousController.IsHarmonious);
    }

    static void ShowVip(int gem, int gold)
    {
        // As a save would: the player's spending record.
        AchievementRealtimeData spending = AchievementLoader.GetAchievementRealtimeData();
        spending.spend_gem = gem;
        spending.spend_gold = gold;

        int level = VipDailyBonusLoader.GetVipLevel();
        Console.WriteLine("== VIP (spent {0} gems, {1} gold)", gem, gold);
        Console.WriteLine("points: {0}, level: {1}, next level needs: {2}", VipDailyBonusLoader.GetVipPoints(), level,
            VipDailyBonusLoader.IsCurLevelIsMaxLevel(level) ? "max level" : VipDailyBonusLoader.GetCurLevelNeedPoints(level + 1).ToString());
        Console.WriteLine("describe: " + VipDailyBonusLoader.GetCurLevelDescribe(level).Replace("\n", " | "));
        Console.WriteLine("has reward: " + VipDailyBonusLoader.HaveReward(level));
        List<int> ids = new List<int>();
        List<int> nums = new List<int>();
        VipDailyBonusLoader.GetLevelReward(level, ref ids, ref nums);
        for (int i = 0; i < ids.Count; i++)
            Console.WriteLine("daily bonus: {0} x{1}", GoodsLoader.GetGoodsOriData(ids[i]).name, nums[i]);
    }

    static void ShowMission(string kind, string title, Func<int, string> step)
    {
        Console.WriteLine("== {0} mission: {1}", kind, title);
        for (int i = 0; step(i) != string.Empty; i++)
            Console.WriteLine("step {0}: {1}", i, step(i));
    }
}
