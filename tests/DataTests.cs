/*
 * Checks the game's static data tables against known rows and numbers: VIP points and levels taken
 * from the spending record, the daily VIP reward draw, mission text lookups, the tab-separated row
 * parser, box drops and ownership, suits and goods capacity. Every test starts from a freshly
 * loaded start scene, which the constructor sets up. Tests that change ownership or stock flags in
 * the shared realtime data set them back before they end, so later tests see the loaded state
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The game keeps its tables and the scene in statics, as the engine does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts from its own call to
    /// LoadStart.
    /// </summary>
    public DataTests()
    {
        Scenes.LoadStart();
    }

    /// <summary>
    /// Writes straight into the shared spending record that the VIP getters read their points from.
    /// </summary>
    static void Spend(int gem, int gold)
    {
        AchievementRealtimeData spending = AchievementLoader.GetAchievementRealtimeData();
        spending.spend_gem = gem;
        spending.spend_gold = gold;
    }

    [Fact]
    public void VipTierComesFromTheSpendingRecord()
    {
        // The asserts fix how points are counted: 50 gems and 450 gold give 52 points, and 600
        // gems and 90000 gold give 1050, so 200 gold makes one point and 450 gold adds only 2.
        Spend(50, 450);
        Assert.Equal(52, VipDailyBonusLoader.GetVipPoints());
        Assert.Equal(0, VipDailyBonusLoader.GetVipLevel());
        Spend(600, 90000);
        Assert.Equal(1050, VipDailyBonusLoader.GetVipPoints());
        Assert.Equal(3, VipDailyBonusLoader.GetVipLevel());
        Assert.Equal(1600, VipDailyBonusLoader.GetCurLevelNeedPoints(4));
    }

    [Theory]
    [InlineData(249, 0)]
    [InlineData(250, 1)]
    [InlineData(4999, 6)]
    [InlineData(5000, 7)]
    public void VipLevelStartsAtEachThreshold(int points, int level)
    {
        // Under that rate 199 gold adds no point, so the points here are exactly the gems spent.
        Spend(points, 199);
        Assert.Equal(level, VipDailyBonusLoader.GetVipLevel());
        // Cross-checks the threshold table: the level must be the highest of levels 0 to 7 whose
        // needed points are at most the points. For example, 4999 points is still level 6 and 5000
        // reaches level 7.
        Assert.Equal(level, Enumerable.Range(0, 8).Last(l => VipDailyBonusLoader.GetCurLevelNeedPoints(l) <= points));
    }

    [Fact]
    public void DailyBonusDrawsTwoDifferentRowsOfTheLevelsTier()
    {
        // Takes entries 9 to 17 of the 27 reward kind IDs, the nine rows that the draw for level 5
        // is expected to pick from.
        List<int> tier = VipDailyBonusLoader.GetVipDailyBonusKindIDs().GetRange(9, 9);
        var rows = tier.Select(id => VipDailyBonusLoader.GetVipDailyBonusOriData(id)).Select(r => (r.item1_id, r.item1_num)).ToList();
        // The draw is random, so it is repeated 50 times to catch a pair that is wrong or
        // repeated.
        for (int i = 0; i < 50; i++)
        {
            var ids = new List<int>();
            var nums = new List<int>();
            VipDailyBonusLoader.GetLevelReward(5, ref ids, ref nums);
            Assert.Equal(2, ids.Count);
            Assert.Contains((ids[0], nums[0]), rows);
            Assert.Contains((ids[1], nums[1]), rows);
            // The two rewards must be different rows, compared as item id and amount together.
            Assert.NotEqual((ids[0], nums[0]), (ids[1], nums[1]));
        }
    }

    [Fact]
    public void DailyBonusGivesNothingBelowLevelTwo()
    {
        var ids = new List<int>();
        var nums = new List<int>();
        VipDailyBonusLoader.GetLevelReward(1, ref ids, ref nums);
        Assert.Empty(ids);
        Assert.False(VipDailyBonusLoader.HaveReward(1));
    }

    [Fact]
    public void VipPropertyAddIsTheLevelsBonus()
    {
        Spend(2400, 0);
        int level = VipDailyBonusLoader.GetVipLevel();
        PropertyAdd add = new PropertyAdd();
        // Level 3 comes from 2400 points. The asserts show its bonus written into the PropertyAdd:
        // a defence of 8 in the table appears as 0.08 on the PropertyAdd.
        VipDailyBonusLoader.SetVipPropertyAdd(level, add);
        Assert.Equal(5, add.FreeContinueTimes);
        Assert.Equal(30, add.HpIncrease);
        Assert.Equal(0.1f, add.AllDamageUp);
        Assert.Equal(0.08f, add.defence);
        Assert.Equal(8, VipDailyBonusLoader.GetVipDefence(level));
    }

    [Fact]
    public void MissionStepPastTheLastIsEmpty()
    {
        Assert.Equal("去检查[17B5FF]破损的房子[-]", MissionString.GetLittleMissionMainDescribe(0, 0));
        // Mission 0 has only two steps, so step 2 is past its end and gives an empty string rather
        // than an error.
        Assert.Equal(string.Empty, MissionString.GetLittleMissionMainDescribe(0, 2));
        Assert.Equal(string.Empty, MissionString.GetLittleMissionBranchDescribe(16, 10));
    }

    [Fact]
    public void MissionThirteenStepFiveIsInChineseLikeTheOtherSteps()
    {
        // Strips the six-hex-digit colour tags and their "[-]" closers, so that only the visible
        // text is left to check for Latin letters.
        string text = System.Text.RegularExpressions.Regex.Replace(MissionString.GetLittleMissionMainDescribe(13, 5), @"\[[0-9A-F]{6}\]|\[-\]", string.Empty);
        Assert.DoesNotMatch("[A-Za-z]", text);
    }

    [Fact]
    public void MissionElevenStepOneTurnsTheNonViolentModeOff()
    {
        // Fetching the text for mission 11 step 1 has a side effect on a global flag. Step 0 must
        // leave the flag alone.
        HarmoniousController.IsHarmonious = true;
        MissionString.GetLittleMissionMainDescribe(11, 0);
        Assert.True(HarmoniousController.IsHarmonious);
        MissionString.GetLittleMissionMainDescribe(11, 1);
        Assert.False(HarmoniousController.IsHarmonious);
    }

    /// <summary>
    /// Field order matters: the parser fills the fields in declaration order from the tab-separated
    /// columns.
    /// </summary>
    public class Row
    {
        public int id;
        public float chance;
        public string name;
        public BoxDropLevel level;
    }

    [Fact]
    public void ParseDataFillsFieldsInOrderFromTheStartLine()
    {
        string[] lines = { "header", "1\t0.25\t木箱子\tRare", "2\t1\tx\tCommon" };
        object[] rows = ParseData.ParseObjects(typeof(Row), lines, 1, 2);
        Row first = (Row)rows[0];
        Assert.Equal((1, 0.25f, "木箱子", BoxDropLevel.Rare), (first.id, first.chance, first.name, first.level));
        Assert.Equal(2, ((Row)rows[1]).id);
    }

    [Fact]
    public void ParseDataRefusesBadRows()
    {
        // Too few columns and a non-numeric int both give FormatException. An enum name that does
        // not exist gives ArgumentException. Asking for more rows than there are lines goes out of
        // range.
        Assert.Throws<FormatException>(() => ParseData.ParseObjects(typeof(Row), new[] { "1\t0.5\tx" }, 0, 1));
        Assert.Throws<FormatException>(() => ParseData.ParseObjects(typeof(Row), new[] { "one\t0.5\tx\tRare" }, 0, 1));
        Assert.Throws<ArgumentException>(() => ParseData.ParseObjects(typeof(Row), new[] { "1\t0.5\tx\tLegendary" }, 0, 1));
        Assert.Throws<IndexOutOfRangeException>(() => ParseData.ParseObjects(typeof(Row), new[] { "1\t0.5\tx\tRare" }, 0, 2));
    }

    [Fact]
    public void TablesLoadWithTheirRows()
    {
        Assert.Equal(27, VipDailyBonusLoader.GetVipDailyBonusKindIDs().Count);
        Assert.Equal(BoxType.Gold, BoxLoader.GetBoxOriData(3).boxType);
        // Every box type must have drops at every level, so no draw can start from an empty list.
        foreach (BoxType box in Enum.GetValues(typeof(BoxType)))
            foreach (BoxDropLevel level in Enum.GetValues(typeof(BoxDropLevel)))
                Assert.NotEmpty(BoxLoader.GetBoxDrops(box, level));
        Assert.Equal(DropGoodsType.WHISKY, GoodsLoader.GetGoodsOriData(14).dropGoodsType);
        Assert.Equal("双管霰弹枪", GunLoader.GetGunOriData(11).name);
    }

    /// <summary>
    /// Sets the own flag on every clothes, gun and knife item in that box level. Drops of other
    /// types are left untouched.
    /// </summary>
    static void Own(BoxType box, BoxDropLevel level, bool own)
    {
        foreach (BoxDropOriData drop in BoxLoader.GetBoxDrops(box, level))
        {
            if (drop.dropType == BoxDropType.Clothes) ClothesLoader.GetClothesRealtimeData(drop.dropID).own = own;
            if (drop.dropType == BoxDropType.Guns) GunLoader.GetGunRealtimeData(drop.dropID).own = own;
            if (drop.dropType == BoxDropType.Knifes) KnifeLoader.GetKnifeRealtimeData(drop.dropID).own = own;
        }
    }

    [Fact]
    public void BoxLevelIsOwnedWhenAllItsItemsAre()
    {
        Own(BoxType.Silver, BoxDropLevel.VeryRare, true);
        Assert.True(BoxLoader.IsBoxDropOwend(BoxType.Silver, BoxDropLevel.VeryRare));
        // Clearing one item of the level is enough to make the whole level count as not owned.
        GunLoader.GetGunRealtimeData(33).own = false;
        Assert.False(BoxLoader.IsBoxDropOwend(BoxType.Silver, BoxDropLevel.VeryRare));
        Assert.False(BoxLoader.IsBoxDropOwend(BoxType.Silver, BoxDropLevel.Common));
        Own(BoxType.Silver, BoxDropLevel.VeryRare, false);
    }

    [Fact]
    public void BoxDropLeavesOutOwnedItems()
    {
        // Knife 3 is marked owned, which leaves gun 44 as the only row the draw may return. The
        // draw is repeated 20 times because it is random.
        Own(BoxType.Gold, BoxDropLevel.Rare, false);
        KnifeLoader.GetKnifeRealtimeData(3).own = true;
        for (int i = 0; i < 20; i++)
        {
            BoxDropType type = BoxDropType.Null;
            int id = 0, num = 0;
            BoxLoader.GetBoxDropItem(BoxType.Gold, BoxDropLevel.Rare, ref type, ref id, ref num);
            Assert.Equal((BoxDropType.Guns, 44, 1), (type, id, num));
        }
        KnifeLoader.GetKnifeRealtimeData(3).own = false;
    }

    [Fact]
    public void SuitNeedsThreePiecesOfOneSuit()
    {
        Assert.True(ClothesLoader.IsSuit(3, 4, 5));
        Assert.False(ClothesLoader.IsSuit(0, 4, 2));
        // Three copies of the same piece do not make a suit.
        Assert.False(ClothesLoader.IsSuit(6, 6, 6));
    }

    [Fact]
    public void GoodsFitUpToTheirCapacity()
    {
        GoodsLoader.GetGoodsRealtimeData(DropGoodsType.BigBloodVial).num = 3;
        // With 3 vials already held, 2 more fit and 3 more do not, which puts the limit at 5.
        Assert.True(GoodsLoader.GetGoodHasEnooughSpace(DropGoodsType.BigBloodVial, 2));
        Assert.False(GoodsLoader.GetGoodHasEnooughSpace(DropGoodsType.BigBloodVial, 3));
        GoodsLoader.GetGoodsRealtimeData(DropGoodsType.BigBloodVial).num = 0;
    }
}
