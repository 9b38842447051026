// The start: loads the scene, sets a save's state and plays what a player does, printing what
// the game shows.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Runs the parts in order; LoadStart must come first, since ShowVip writes through
    /// GetAchievementRealtimeData, which returns null until AchievementLoader.LoadData has made the
    /// record.
    /// </summary>
    public static void Main()
    {
        // Set before any output so that non-ASCII characters in the printed strings come out as
        // UTF-8.
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Scenes.LoadStart();
        ShowVip(600, 90000);
        // Each lambda fixes the mission's index and passes on the step id; ShowMission asks for
        // ids 0, 1, 2 and so on until a step comes back empty.
        ShowMission("Main", MissionString.MissionMainTitle[11], id => MissionString.GetLittleMissionMainDescribe(11, id));
        ShowMission("Branch", MissionString.MissionBranchTitle[9], id => MissionString.GetLittleMissionBranchDescribe(9, id));
        Console.WriteLine("non-violent mode: " + HarmoniousController.IsHarmonious);
        PlayMap();
        PlayShop();
    }

    static void PlayShop()
    {
        EngineHost.Clear();
        Scenes.Shop scene = Scenes.LoadShop();
        // As a save would: the outfit worn and owned, a gun owned, every goods but blood vials
        // carried to the full, and the spending record.
        foreach (int id in new[] { 0, 1, 2 })
            ClothesLoader.GetClothesRealtimeData(id).own = true;
        GunLoader.GetGunRealtimeData(11).own = true;
        // Goods rows 0 to 14 except 5: row i's maxNum is written to the record keyed by that row's
        // dropGoodsType, not by i.
        for (int id = 0; id < 15; id++)
            if (id != 5)
                GoodsLoader.GetGoodsRealtimeData(GoodsLoader.GetGoodsOriData(id).dropGoodsType).num = GoodsLoader.GetGoodsOriData(id).maxNum;
        AchievementRealtimeData spending = AchievementLoader.GetAchievementRealtimeData();
        spending.spend_gem = 2500;
        spending.spend_gold = 0;
        // A fixed seed makes the Random.Range picks in BoxLoader.GetBoxDropItem come out the same
        // on every run.
        UnityEngine.Random.seed = 7;
        // The game is paused while the shop is open; the shop runs on real time.
        Time.timeScale = 0f;

        Console.WriteLine("== Shop: open");
        scene.creator.Show(null);
        EngineHost.Run(0.5f);
        UI_Shop shop = MonoInstance<UI_Shop>.instance;
        UI_Shop_ClothesInfo clothes = shop.uiClothesInfo;
        // The bonus part prints only while objectProperty is active; otherwise it reads none.
        Console.WriteLine("clothes: defence {0}, bonus {1}, VIP defence {2}", clothes.lDefence.text,
            clothes.objectProperty.active ? clothes.lPropertyDescribe.text + " " + clothes.lProperty.text + " (" + clothes.sProperty.spriteName + ")" : "none",
            clothes.lVipDefence.text);
        PrintShop(shop);

        // The button pressed on box i's result when the reward is not given at once; a result with
        // objectRewardNow active always gets OK instead.
        string[] buttons = { "Later", "Drop", "Later", "Drop" };
        for (int i = 0; i < 4; i++)
        {
            Console.WriteLine("== Shop: choose box {0}", i);
            // Sent to the item button's object as a tap would be; then one frame runs before the
            // box panel's labels are read.
            shop.uiEquipmentList.itemButtons[i].gameObject.SendMessage("OnClick");
            EngineHost.Frame();
            UI_Shop_BoxInfo boxInfo = shop.uiBoxInfo;
            Console.WriteLine("box panel: {0}; very rare: {1}; rare: {2}", boxInfo.lName.text, boxInfo.lVeryRare.text.Replace("\n", ", "), boxInfo.lRare.text.Replace("\n", ", "));

            Console.WriteLine("== Shop: open box {0}", i);
            boxInfo.buttonOpen.gameObject.SendMessage("OnClick");
            UI_Shop_BoxOpen open = shop.uiBoxOpen;
            Console.WriteLine("stage: material {0}, box animation {1}, light {2}", open.BoxRender1.sharedMaterial.name,
                open.BoxAnimation.GetComponent<Animation>().IsPlaying("BoxAnimation"), open.effectAnimation.GetComponent<Animation>().IsPlaying("FX_LightTurning"));
            // Times are taken on realtimeSinceStartup because timeScale is 0 here, so game time
            // does not move while the box opens.
            float start = Time.realtimeSinceStartup;
            bool effect = false;
            // Runs one frame at a time until the result panel is active; the effect line prints
            // once, on the first frame boxEffect is found active, with the real seconds since the
            // press.
            while (!shop.uiBoxGet.gameObject.active)
            {
                EngineHost.Frame();
                if (!effect && open.boxEffect.active)
                {
                    effect = true;
                    Console.WriteLine("effect after {0:F2} s, particles {1}", Time.realtimeSinceStartup - start, open.particle1.GetComponent<ParticleSystem>().isPlaying);
                }
            }
            Console.WriteLine("result after {0:F2} s, stage shown {1}", Time.realtimeSinceStartup - start, open.gameObject.active);
            EngineHost.Run(0.5f);
            UI_Shop_BoxInfo_Get get = shop.uiBoxGet;
            bool now = get.objectRewardNow.active;
            Console.WriteLine("result: {0} / {1} {2} {3} ({4}), {5}", get.lTitle.text, get.lDescribe.text, get.lItemName.text, get.lItem1.text,
                get.sItem1.spriteName, now ? "now" : "later");

            // For example, box 1 without an immediate reward presses buttons[1], Drop, and gets
            // buttonDrop; Later maps to buttonLater.
            string press = now ? "OK" : buttons[i];
            Console.WriteLine("== Shop: press " + press);
            UIButton button = now ? get.buttonOk : press == "Drop" ? get.buttonDrop : get.buttonLater;
            button.gameObject.SendMessage("OnClick");
            EngineHost.Run(0.5f);
            AudioSource audio = scene.audio.audioSource;
            // Reads the last entry of the source's played list, the most recent sound: its clip's
            // name and the value paired with it.
            Console.WriteLine("sound: {0} at {1}; result shown {2}", audio.played[audio.played.Count - 1].Key.name, audio.played[audio.played.Count - 1].Value, get.gameObject.active);
            PrintShop(shop);
        }

        Console.WriteLine("== Shop: close");
        scene.creator.Hide(null);
        EngineHost.Run(0.5f);
        Console.WriteLine("shop shown: " + shop.gameObject.active);
        // timeScale goes back to 1 only after the shop is hidden, so game time stays paused for
        // the whole visit.
        Time.timeScale = 1f;
    }

    /// <summary>
    /// One line per item button: its name label, with a note when its later mark is active, then
    /// whether the box open and result panels are shown.
    /// </summary>
    static void PrintShop(UI_Shop shop)
    {
        UI_Shop_EquipmentList list = shop.uiEquipmentList;
        var items = new List<string>();
        for (int i = 0; i < list.itemButtons.Length; i++)
            items.Add(list.itemNames[i].text + (list.itemLaterMarks[i].active ? " (later reward)" : ""));
        Console.WriteLine("shop shown: {0}; boxes: {1}; box open {2}, result {3}", shop.gameObject.active, string.Join(", ", items),
            shop.uiBoxOpen.gameObject.active, shop.uiBoxGet.gameObject.active);
    }

    static void PlayMap()
    {
        EngineHost.Clear();
        Scenes.Map scene = Scenes.LoadMap();
        // As a save would: main mission 2 received, on its step 1.
        GameDataSave.ReceivedCurMissionMain = true;
        // Main mission 2 at step index 1; the frame after lets the scene run once with these
        // values before the map is opened.
        GameDataSave.MissionMainID = 2;
        GameDataSave.MissionTypeCurrentIndex = 1;
        EngineHost.Frame();

        Console.WriteLine("== Map: open");
        scene.mapCtrl.Show();
        EngineHost.Frame();
        PrintMap(scene);

        Console.WriteLine("== Map: press and drag");
        GameObject texture = scene.mapCtrl.mapTexture.gameObject;
        // Press, drag by (40, -25) and release reach the texture's object in the order a touch
        // gives them; the next print shows the uv after the drag.
        texture.SendMessage("OnPress", true);
        texture.SendMessage("OnDrag", new Vector2(40, -25));
        texture.SendMessage("OnPress", false);
        EngineHost.Frame();
        PrintMap(scene);

        Console.WriteLine("== Map: bear skin hint");
        scene.mapCtrl.ShowAnimalSkinPos(AnimalSkinMapType.BearSkin);
        EngineHost.Frame();
        PrintMap(scene);

        Console.WriteLine("== Map: pistol ammo hint");
        scene.mapCtrl.ShowAnimalSkinPos(AnimalSkinMapType.PistolAmmo);
        EngineHost.Frame();
        PrintMap(scene);

        Console.WriteLine("== Map: close");
        scene.mapCtrl.HideAnimalSkinHints();
        scene.mapCtrl.Hide();
        EngineHost.Frame();
        PrintMap(scene);

        Console.WriteLine("== Map: the bandit moves, open again");
        // Minimap marker 1 follows the bandit's transform, so the reopened map is printed with the
        // bandit moved from (-60, 0, 90) to (-20, 0, 60).
        scene.bandit.transform.position = new Vector3(-20, 0, 60);
        scene.mapCtrl.Show();
        EngineHost.Frame();
        PrintMap(scene);
    }

    /// <summary>
    /// Prints the HUD line in every case and returns after it while the map is hidden, so texture,
    /// markers, hint and camera print only for a shown map.
    /// </summary>
    static void PrintMap(Scenes.Map scene)
    {
        UI_Map_MapCtrl map = scene.mapCtrl;
        UICommon common = scene.uiManage.uiCommon;
        Console.WriteLine("map shown: {0}; HUD coin/gem {1}, blood {2}, back {3}", map.gameObject.active,
            common.objectCoinGem.active, common.objectBlood.active, common.objectBack.active);
        if (!map.gameObject.active)
            return;
        // True when the map texture shows the map camera's render texture.
        Console.WriteLine("texture: the map camera's {0}, uv {1}", map.mapTexture.mainTexture == scene.miniMapCtrl.GetRenderTexture(), map.mapTexture.uvRect);
        UI_Map_MissionDescribe mission = map.uiMapMissionDescribe;
        Console.WriteLine(mission.IsShowing() ? "mission: " + mission.lMissionDescribe.text + " / " + mission.lMissionSpecial1.text + " / " + mission.lMissionSpecial2.text : "mission: none");
        // Lists every UI_Map_Icon under the icon root, the player marker included; only that
        // marker also prints its turn about z.
        foreach (UI_Map_Icon icon in map.uiIconCtrl.GetComponentsInChildren<UI_Map_Icon>())
            Console.WriteLine("marker {0} at {1}{2}", icon.hintsType, icon.transform.localPosition,
                icon.hintsType == MiniMapHintsType.Player ? ", turned " + icon.transform.localEulerAngles.z.ToString("F0") : "");
        Console.WriteLine(map.AnimalSkinMapObject.active ? "hint: " + map.lAnimalWords.text + (map.CircleObject.active ? ", circle at " + map.CircleObject.transform.localPosition : ", no circle") : "hint: closed");
        Camera camera = scene.miniMapCtrl.mapCamera;
        Console.WriteLine("camera at {0}, field of view {1}", camera.transform.localPosition, camera.fieldOfView);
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
