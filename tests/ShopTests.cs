/*
 * Drives the shop screen through the stub engine and checks what it shows and saves. xUnit builds
 * a fresh instance for each test, so the constructor clears the host, loads the shop scene, clears
 * owned clothes, guns and knives, empties goods and later rewards, sets spending, and shows the
 * shop in a fixed outfit. Buttons are pressed by sending OnClick to their object and calling
 * EngineHost.Frame, and timed transitions are let through with EngineHost.Run. Time.timeScale is
 * static and outlives the instance, so Dispose puts it back after each test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : IDisposable
{
    readonly Scenes.Shop scene;
    /// <summary>
    /// Not readonly, since each call to Wear reads the instance back from MonoInstance after
    /// showing the shop.
    /// </summary>
    UI_Shop shop;

    public ShopTests()
    {
        EngineHost.Clear();
        scene = Scenes.LoadShop();
        // As a save would: nothing owned, no goods, no later rewards, the cowboy suit worn.
        for (int id = 0; id < 7; id++) ClothesLoader.GetClothesRealtimeData(id).own = false;
        // Gun ids step by 11, so ids 0, 11, 22, 33, 44 and 55 are cleared; clothes take ids 0 to 6
        // and knives 0 to 3.
        for (int id = 0; id < 6; id++) GunLoader.GetGunRealtimeData(id * 11).own = false;
        for (int id = 0; id < 4; id++) KnifeLoader.GetKnifeRealtimeData(id).own = false;
        Goods(full: false);
        BoxRealtimeData later = BoxLoader.GetBoxRealtimeData();
        later.HasLaterRewardWooden = later.HasLaterRewardBronze = later.HasLaterRewardSilver = later.HasLaterRewardGold = false;
        AchievementRealtimeData spending = AchievementLoader.GetAchievementRealtimeData();
        // At 2400 gems spent the VIP defence label reads +8, as
        // ASuitShowsItsBonusAndDefenceSumsThePieces checks; raising it to 3600 gives +12.
        spending.spend_gem = 2400;
        spending.spend_gold = 0;
        // With head 0, body 1 and pants 2, the defence label reads 45.
        Wear(0, 1, 2);
    }

    public void Dispose()
    {
        Time.timeScale = 1f;
    }

    void Wear(int head, int body, int pant)
    {
        GameDataSave.ClothesHeadID = head;
        GameDataSave.ClothesBodyID = body;
        GameDataSave.ClothesPantID = pant;
        // Show is given null, and the shop is read back only after half a second of host time,
        // when the tests expect it to exist and be active.
        scene.creator.Show(null);
        EngineHost.Run(0.5f);
        shop = MonoInstance<UI_Shop>.instance;
    }

    static void Goods(bool full)
    {
        // Goods ids run from 0 to 14, and each sets the count of its drop type to its maximum or
        // to zero. Full counts leave no room, which turns a goods drop into the box's later
        // reward.
        for (int id = 0; id < 15; id++)
        {
            GoodsOriData goods = GoodsLoader.GetGoodsOriData(id);
            GoodsLoader.GetGoodsRealtimeData(goods.dropGoodsType).num = full ? goods.maxNum : 0;
        }
    }

    // Owns the box's very rare and rare items, so that it drops goods only.
    static void OwnRareItems(BoxType box)
    {
        // Only clothes, gun and knife drops are marked owned; drops of any other type at these
        // levels are left as they are.
        foreach (BoxDropLevel level in new[] { BoxDropLevel.VeryRare, BoxDropLevel.Rare })
            foreach (BoxDropOriData drop in BoxLoader.GetBoxDrops(box, level))
            {
                if (drop.dropType == BoxDropType.Clothes) ClothesLoader.GetClothesRealtimeData(drop.dropID).own = true;
                if (drop.dropType == BoxDropType.Guns) GunLoader.GetGunRealtimeData(drop.dropID).own = true;
                if (drop.dropType == BoxDropType.Knifes) KnifeLoader.GetKnifeRealtimeData(drop.dropID).own = true;
            }
    }

    static void Click(Component button)
    {
        // SendMessage reaches every MonoBehaviour on the button's object that has a method named
        // OnClick, private or public.
        button.gameObject.SendMessage("OnClick");
        EngineHost.Frame();
    }

    /// <summary>Chooses the box in the list, presses its open button and waits for the result.</summary>
    UI_Shop_BoxInfo_Get Open(int boxID)
    {
        // The 2.5 seconds exceed the 2.1 seconds (1.3 + 0.2 + 0.6) after which
        // OpeningABoxRunsOnRealTimeThenShowsItsResult sees the result panel, so that panel is up
        // when this returns.
        Click(shop.uiEquipmentList.itemButtons[boxID]);
        Click(shop.uiBoxInfo.buttonOpen);
        EngineHost.Run(2.5f);
        return shop.uiBoxGet;
    }

    [Fact]
    public void TheCreatorBuildsTheShopOnceThenHidesAndReusesIt()
    {
        // The creator holds exactly one child, the UI_Shop. Hide leaves it active until the
        // half-second wait, and showing again reuses the same object instead of adding a second
        // child.
        Transform creator = scene.creator.transform;
        Assert.Equal(1, creator.childCount);
        Assert.Equal("UI_Shop", creator.GetChild(0).name);
        Assert.Same(shop, creator.GetChild(0).GetComponent<UI_Shop>());
        Assert.True(shop.gameObject.active);

        scene.creator.Hide(null);
        Assert.True(shop.gameObject.active);
        EngineHost.Run(0.5f);
        Assert.False(shop.gameObject.active);

        scene.creator.Show(null);
        Assert.Same(shop, MonoInstance<UI_Shop>.instance);
        Assert.Equal(1, creator.childCount);
        Assert.True(shop.gameObject.active);
    }

    [Fact]
    public void ACreatorThatDestroysItsShopBuildsItAgain()
    {
        // With willDestroy set, Hide destroys the shop at once, with no wait.
        scene.creator.creator.willDestroy = true;
        scene.creator.Hide(null);
        // Assert.True with == is used because the stub's Object operator treats a destroyed object
        // as equal to null, while Assert.Null would test only the reference.
        Assert.True(MonoInstance<UI_Shop>.instance == null);
        Assert.Equal(0, scene.creator.transform.childCount);

        scene.creator.Show(null);
        Assert.NotSame(shop, MonoInstance<UI_Shop>.instance);
        Assert.True(MonoInstance<UI_Shop>.instance.gameObject.active);
    }

    [Fact]
    public void TheCreatorsCallsReachTheShop()
    {
        // While the buttons are disabled, clicking open must not bring up the opening panel.
        scene.creator.DisableButtons();
        Assert.False(shop.uiBoxInfo.buttonOpen.isEnabled || shop.uiBoxGet.buttonOk.isEnabled || shop.uiBoxGet.buttonDrop.isEnabled || shop.uiBoxGet.buttonLater.isEnabled);
        Click(shop.uiEquipmentList.itemButtons[0]);
        Click(shop.uiBoxInfo.buttonOpen);
        Assert.False(shop.uiBoxOpen.gameObject.active);
        scene.creator.EnableButtons();
        Assert.True(shop.uiBoxInfo.buttonOpen.isEnabled && shop.uiBoxGet.buttonOk.isEnabled && shop.uiBoxGet.buttonDrop.isEnabled && shop.uiBoxGet.buttonLater.isEnabled);

        scene.creator.SetTutorialStep(UIShopTutorialStep.OpenBox);
        Assert.True(shop.objectTutorialOpenBox.active);
        Assert.False(shop.objectTutorialChooseBox.active);

        // UpdateVipDefence recomputes the label from the new spending: 3600 gems gives +12, up
        // from +8 at 2400.
        AchievementLoader.GetAchievementRealtimeData().spend_gem = 3600;
        scene.creator.UpdateVipDefence();
        Assert.Equal("+12", shop.uiClothesInfo.lVipDefence.text);
    }

    [Fact]
    public void TheShopOpensOnTheOutfitAndTheBoxListAndAChosenBoxOpens()
    {
        // Nothing is chosen at first, so all three panels are hidden. List index equals box id: 0
        // wooden, 1 bronze, 2 silver, 3 gold, matching Open's use in the later tests.
        Assert.Equal("45", shop.uiClothesInfo.lDefence.text);
        Assert.Equal(new[] { "木箱子", "铜箱子", "银箱子", "金箱子" }, shop.uiEquipmentList.itemNames.Select(l => l.text));
        Assert.False(shop.uiBoxInfo.gameObject.active || shop.uiBoxOpen.gameObject.active || shop.uiBoxGet.gameObject.active);

        // Owning clothes 3 before choosing the silver box (index 2) adds the owned mark to the
        // first very rare entry; entries are joined by newlines.
        ClothesLoader.GetClothesRealtimeData(3).own = true;
        Click(shop.uiEquipmentList.itemButtons[2]);
        Assert.Equal("银箱子", shop.uiBoxInfo.lName.text);
        Assert.Equal("警长帽(已拥有)\n长管左轮", shop.uiBoxInfo.lVeryRare.text);
        Assert.Equal("战斧\n警长外套", shop.uiBoxInfo.lRare.text);

        Click(shop.uiBoxInfo.buttonOpen);
        Assert.True(shop.uiBoxOpen.gameObject.active);
    }

    [Fact]
    public void OpeningABoxRunsOnRealTimeThenShowsItsResult()
    {
        // A time scale of zero shows that the opening runs on real time; Dispose sets it back to
        // 1.
        Time.timeScale = 0f;
        UI_Shop_BoxOpen open = shop.uiBoxOpen;
        Click(shop.uiEquipmentList.itemButtons[3]);
        Click(shop.uiBoxInfo.buttonOpen);
        Assert.Equal("Golden", open.BoxRender1.sharedMaterial.name);
        Assert.Same(open.BoxRender1.sharedMaterial, open.BoxRender2.sharedMaterial);
        Assert.True(open.BoxAnimation.GetComponent<Animation>().IsPlaying("BoxAnimation"));
        Assert.True(open.effectAnimation.GetComponent<Animation>().IsPlaying("FX_LightTurning"));
        Assert.False(open.boxEffect.active);

        // At 1.3 s the effect is still off. At 1.5 s it is on and both particle systems play. At
        // 2.1 s the opening panel is closed and the result panel shows the gold box's title.
        EngineHost.Run(1.3f);
        Assert.False(open.boxEffect.active);
        EngineHost.Run(0.2f);
        Assert.True(open.boxEffect.active);
        Assert.True(open.particle1.GetComponent<ParticleSystem>().isPlaying && open.particle2.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(shop.uiBoxGet.gameObject.active);

        EngineHost.Run(0.6f);
        Assert.False(open.gameObject.active);
        Assert.True(shop.uiBoxGet.gameObject.active);
        Assert.Equal("金箱子", shop.uiBoxGet.lTitle.text);
    }

    [Fact]
    public void AnItemDropBecomesOwnedAndShowsNow()
    {
        var items = BoxLoader.GetBoxDrops(BoxType.Wooden, BoxDropLevel.VeryRare).Concat(BoxLoader.GetBoxDrops(BoxType.Wooden, BoxDropLevel.Rare)).ToList();
        UI_Shop_BoxInfo_Get get = shop.uiBoxGet;
        // Opens the wooden box directly, up to 300 times, until one of its items is owned. Single
        // then requires exactly one owned item, which is the drop the label still names.
        for (int i = 0; i < 300 && !items.Any(BoxLoader.IsDropOwned); i++)
        {
            get.Show(0);
            get.Hide(true);
        }
        BoxDropOriData owned = items.Single(BoxLoader.IsDropOwned);
        // Item drops use AtlasRgba2, while goods drops use AtlasRgba1, as
        // TheRollNeverGivesAnOwnedLevel checks.
        Assert.Same(get.AtlasRgba2, get.sItem1.atlas);
        Assert.Equal(owned.dropType == BoxDropType.Clothes ? ClothesLoader.GetClothesOriDataID(owned.dropID).name : owned.dropType == BoxDropType.Guns
            ? GunLoader.GetGunOriData(owned.dropID).name : KnifeLoader.GetKnifeOriData(owned.dropID).name, get.lItemName.text);
        Assert.False(get.objectRewardLater.active);
        Assert.False(BoxLoader.GetBoxRealtimeData().HasLaterRewardWooden);
    }

    [Fact]
    public void GoodsThatFitAreAddedAndOkClosesWithTheCloseSound()
    {
        // With the bronze box's rare levels owned, the opening can only give goods, and the
        // emptied goods have room, so the reward is given at once.
        OwnRareItems(BoxType.Bronze);
        UI_Shop_BoxInfo_Get get = Open(1);
        // Finds which of the 15 goods the label names; Single fails if none or several match.
        GoodsOriData goods = GoodsLoader.GetGoodsOriData(Enumerable.Range(0, 15).Single(id => GoodsLoader.GetGoodsOriData(id).name == get.lItemName.text));
        Assert.Equal("x" + GoodsLoader.GetGoodsRealtimeData(goods.dropGoodsType).num, get.lItem1.text);
        Assert.Equal(MyString.GetDropItemUIName(goods.dropGoodsType), get.sItem1.spriteName);
        Assert.Equal(("铜箱子", "你在铜箱子里面找到了:"), (get.lTitle.text, get.lDescribe.text));
        Assert.True(get.objectRewardNow.active);
        Assert.False(get.objectRewardLater.active);

        Click(get.buttonOk);
        // The click plays exactly one sound, the close sound at volume 1, and the panel hides only
        // after the half-second wait.
        var played = scene.audio.audioSource.played.Single();
        Assert.Equal(("ui_button_close", 1f), (played.Key.name, played.Value));
        EngineHost.Run(0.5f);
        Assert.False(get.gameObject.active);
    }

    [Fact]
    public void TheRollNeverGivesAnOwnedLevel()
    {
        // Even with both rare levels of the gold box owned, each of the 100 openings must still
        // name a drop.
        OwnRareItems(BoxType.Gold);
        UI_Shop_BoxInfo_Get get = shop.uiBoxGet;
        for (int i = 0; i < 100; i++)
        {
            // Room for every drop, so each opening rolls anew.
            Goods(full: false);
            // Clearing the label first means a non-empty label proves that this Show set it.
            get.lItemName.text = string.Empty;
            get.Show(3);
            Assert.Same(get.AtlasRgba1, get.sItem1.atlas);
            Assert.NotEqual(string.Empty, get.lItemName.text);
            get.Hide(true);
        }
    }

    [Fact]
    public void GoodsThatDoNotFitWaitAsTheBoxsLaterRewardAndComeBack()
    {
        // With full goods and the rare items owned, the silver box's goods drop cannot fit and is
        // held as its later reward.
        OwnRareItems(BoxType.Silver);
        Goods(full: true);
        UI_Shop_BoxInfo_Get get = Open(2);
        // The name and the count together identify the held drop for the comparison after the
        // second opening.
        string item = get.lItemName.text + get.lItem1.text;
        Assert.False(get.objectRewardNow.active);
        Assert.True(get.objectRewardLater.active);
        Assert.True(BoxLoader.GetBoxRealtimeData().HasLaterRewardSilver);

        // Later keeps the reward and marks the silver entry (index 2) in the list.
        Click(get.buttonLater);
        Assert.True(BoxLoader.GetBoxRealtimeData().HasLaterRewardSilver);
        Assert.True(shop.uiEquipmentList.itemLaterMarks[2].active);
        EngineHost.Run(0.5f);

        // Once there is room again, opening the silver box hands out the held drop at once and
        // clears both the flag and the mark.
        Goods(full: false);
        get = Open(2);
        Assert.Equal(item, get.lItemName.text + get.lItem1.text);
        Assert.True(get.objectRewardNow.active);
        Assert.False(BoxLoader.GetBoxRealtimeData().HasLaterRewardSilver);
        Assert.False(shop.uiEquipmentList.itemLaterMarks[2].active);
    }

    [Fact]
    public void DropForgetsTheLaterReward()
    {
        OwnRareItems(BoxType.Wooden);
        Goods(full: true);
        UI_Shop_BoxInfo_Get get = Open(0);
        // Drop discards the later reward: it clears the flag and the wooden entry's mark and plays
        // the close sound.
        Click(get.buttonDrop);
        Assert.False(BoxLoader.GetBoxRealtimeData().HasLaterRewardWooden);
        Assert.False(shop.uiEquipmentList.itemLaterMarks[0].active);
        Assert.Equal("ui_button_close", scene.audio.audioSource.played.Single().Key.name);
        EngineHost.Run(0.5f);
        Assert.False(get.gameObject.active);
    }

    [Fact]
    public void ASuitShowsItsBonusAndDefenceSumsThePieces()
    {
        // Pieces 3, 4 and 5 make a suit: defence 55, the headshot bonus, and VIP +8 from the 2400
        // gems the constructor set.
        Wear(3, 4, 5);
        UI_Shop_ClothesInfo clothes = shop.uiClothesInfo;
        Assert.Equal("55", clothes.lDefence.text);
        Assert.True(clothes.objectProperty.active);
        Assert.Equal(("Suit_HeadshotUp", "+10%", "爆头伤害增加:"), (clothes.sProperty.spriteName, clothes.lProperty.text, clothes.lPropertyDescribe.text));
        Assert.Equal("+8", clothes.lVipDefence.text);

        // Mixing pieces of two outfits gives defence 50 and hides every suit property object.
        Wear(0, 4, 2);
        Assert.Equal("50", clothes.lDefence.text);
        Assert.False(clothes.objectProperty.active || clothes.lPropertyDescribe.gameObject.active || clothes.lPropertyNoSpeical.gameObject.active);
    }

    [Fact]
    public void InALevelThePlayersPropertyIsRecomputed()
    {
        GameCtrl game = null;
        EngineHost.Load(() => game = new GameObject("GameCtrl").AddComponent<GameCtrl>());
        // These values are set by hand so the assertion shows that UpdateVipDefence overwrote all
        // three: HpIncrease 999 becomes 30, MoveSpeedUp 1 becomes 0, and FreeContinueTimes reads
        // 5.
        game.playerPropertyAdd.HpIncrease = 999;
        game.playerPropertyAdd.MoveSpeedUp = 1f;
        scene.creator.UpdateVipDefence();
        Assert.Equal((30, 5, 0f), (game.playerPropertyAdd.HpIncrease, game.playerPropertyAdd.FreeContinueTimes, game.playerPropertyAdd.MoveSpeedUp));
    }
}
