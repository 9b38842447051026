// The engine's part of the start: builds the scenes as the engine would load them. The example
// and the tests share it.
using UnityEngine;

/// <summary>
/// Each Load method builds its objects inside the callback given to EngineHost.Load and wires every
/// reference between components by hand; the holder it returns is filled by that callback, so its
/// fields are set only once the callback has run.
/// </summary>
public static class Scenes
{
    /// <summary>The start: a scene that holds the game's loader, which loads every table once.</summary>
    public static void LoadStart()
    {
        EngineHost.Load(() => new GameObject("GameLoader").AddComponent<GameLoader>());
    }

    /// <summary>
    /// Makes a new object and puts it under parent's transform, so it belongs to that branch and is
    /// found by searches of the parent's children.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Adds a T to a fresh child of parent and returns the component, not the object; the new()
    /// bound limits T to component types with a public empty constructor.
    /// </summary>
    static T Child<T>(GameObject parent, string name) where T : Component, new()
    {
        return Child(parent, name).AddComponent<T>();
    }

    /// <summary>The objects of the map's scene that the player and the printout use.</summary>
    public class Map
    {
        public UI_Manage uiManage;
        public MiniMapCtrl miniMapCtrl;
        public UI_Map_MapCtrl mapCtrl;
        public GameObject player;
        public GameObject bandit;
        /// <summary>
        /// Filled in LoadMap in this order: the main mission marker, the enemy marker that follows
        /// the bandit, and the shooting practice marker.
        /// </summary>
        public UI_MiniMap_Icon[] miniMapIcons;
    }

    /// <summary>The town as the engine loads it: the UI root with the HUD and the corner minimap
    /// and its markers, the map camera, the hidden full-screen map with its marker prefabs, a
    /// player and a bandit that a minimap marker follows.</summary>
    public static Map LoadMap()
    {
        var s = new Map();
        // Both LoadMap and LoadShop load the Town level before building their objects.
        Application.LoadLevel("Town");
        EngineHost.Load(() =>
        {
            new GameObject("GameLoader").AddComponent<GameLoader>();
            // Tagged Player so that a lookup by that tag returns this object; it stands at (20, 0,
            // -30), turned 45 degrees about y.
            s.player = new GameObject("Player") { tag = "Player" };
            s.player.transform.position = new Vector3(20, 0, -30);
            s.player.transform.rotation = Quaternion.Euler(0, 45, 0);
            s.bandit = new GameObject("Bandit");
            s.bandit.transform.position = new Vector3(-60, 0, 90);

            // The map camera looks down on the town; its controller's frame is turned over.
            var camRoot = new GameObject("MiniMapCtrl");
            // The root's 180 degree turn and the camera's -90 degree turn, both about x, add up to
            // a 90 degree turn that swings the camera's forward (0, 0, 1) to (0, -1, 0), straight
            // down, with its up along world +z.
            camRoot.transform.localRotation = Quaternion.Euler(180, 0, 0);
            var camera = Child<Camera>(camRoot, "MapCamera");
            camera.transform.localRotation = Quaternion.Euler(-90, 0, 0);
            s.miniMapCtrl = camRoot.AddComponent<MiniMapCtrl>();
            s.miniMapCtrl.mapCamera = camera;
            // Under the root's turn a local point (x, y, z) sits at world (x, -y, -z): (20, -100,
            // 30) is (20, 100, -30), 100 above the player, and (0, -450, 0) is 450 above the
            // origin.
            s.miniMapCtrl.MiniMapCamLocalPos = new Vector3(20, -100, 30);
            s.miniMapCtrl.FullScreenMapCamLocalPos = new Vector3(0, -450, 0);
            s.miniMapCtrl.FullScreenMapCamFieldView = 90f;

            var root = new GameObject("UI_Manage");
            s.uiManage = root.AddComponent<UI_Manage>();
            UICommon common = s.uiManage.uiCommon = Child<UICommon>(root, "UICommon");
            common.objectCoinGem = Child(common.gameObject, "Coin_Gem");
            common.objectBlood = Child(common.gameObject, "Blood");
            common.objectBack = Child(common.gameObject, "Back");
            UI_MiniMapCtrl miniMap = common.uiMiniMapCtrl = Child<UI_MiniMapCtrl>(common.gameObject, "MiniMap");
            miniMap.uiMapCtrl = Child<UI_MiniMap_MapCtrl>(miniMap.gameObject, "Map");
            miniMap.uiMapCtrl.playerCorrectEulerAngles = new Vector3(0, 90, 0);
            miniMap.uiIconCtrl = Child<UI_MiniMap_IconCtrl>(miniMap.gameObject, "Icons");
            // Marker 1 gets a zero target and follows the bandit's transform; markers 0 and 2 have
            // fixed positions and no target to follow.
            s.miniMapIcons = new UI_MiniMap_Icon[3];
            s.miniMapIcons[0] = MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.MissionMainPos, new Vector3(100, 0, 50), null);
            s.miniMapIcons[1] = MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.EnemyPos, Vector3.zero, s.bandit.transform);
            s.miniMapIcons[2] = MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.ShootPractice, new Vector3(-80, 0, -120), null);

            GameObject mapObject = Child(root, "UI_Map");
            UI_Map_MapCtrl map = s.mapCtrl = mapObject.AddComponent<UI_Map_MapCtrl>();
            map.mapTexture = Child<UITexture>(mapObject, "MapTexture");
            map.mapTexture.transform.localScale = new Vector3(512, 512, 1);
            // The mover sits on the texture's own object, so the OnPress and OnDrag messages sent
            // there reach it, and it holds back-references to the map and the texture.
            map.uiMapMove = map.mapTexture.gameObject.AddComponent<UI_Map_MapMove>();
            map.uiMapMove.uiMapCtrl = map;
            map.uiMapMove.uiTexture = map.mapTexture;
            map.uiMapMissionDescribe = Child<UI_Map_MissionDescribe>(mapObject, "MissionDescribe");
            map.uiMapMissionDescribe.lMissionDescribe = Child<UILabel>(map.uiMapMissionDescribe.gameObject, "Describe");
            map.uiMapMissionDescribe.lMissionSpecial1 = Child<UILabel>(map.uiMapMissionDescribe.gameObject, "Special1");
            map.uiMapMissionDescribe.lMissionSpecial2 = Child<UILabel>(map.uiMapMissionDescribe.gameObject, "Special2");

            UI_Map_IconCtrl icons = map.uiIconCtrl = Child<UI_Map_IconCtrl>(mapObject, "Icons");
            // The prefabs sit under their own Prefabs child rather than under Icons, so a search
            // of the icon root's children does not list them.
            icons.PrefabParents = Child(mapObject, "Prefabs");
            icons.MissionMainPosHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.MissionMainPos).gameObject;
            icons.MissionBranchPosHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.MissionBranchPos).gameObject;
            icons.EnemyPosHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.EnemyPos).gameObject;
            icons.ArrivePosHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.ArrivePos).gameObject;
            icons.ShootPracticeHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.ShootPractice).gameObject;
            icons.DartHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.Dart).gameObject;
            icons.QuickDrawHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.QuickDraw).gameObject;
            icons.TwentyOneHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.TwentyOne).gameObject;
            icons.RideHorseHintsPrefab = MapIcon(icons.PrefabParents, MiniMapHintsType.RideHorse).gameObject;
            // The player marker is made straight under the icon root, so it is always among the
            // root's children, unlike the prefabs.
            icons.PlayerIcon = MapIcon(icons.gameObject, MiniMapHintsType.Player);

            // The hint branch: a Circle child with a TweenScale and a Words child whose label
            // holds the hint text.
            map.AnimalSkinMapObject = Child(mapObject, "AnimalSkin");
            map.CircleObject = Child(map.AnimalSkinMapObject, "Circle");
            map.CircleScale = map.CircleObject.AddComponent<TweenScale>();
            map.WordsObject = Child(map.AnimalSkinMapObject, "Words");
            map.lAnimalWords = map.WordsObject.AddComponent<UILabel>();
            // Deactivates the whole map branch, so the map starts hidden and PrintMap prints only
            // its HUD line.
            mapObject.SetActiveRecursively(false);
        });
        return s;
    }

    /// <summary>
    /// A minimap marker named after its type; a null follow leaves only the fixed position as its
    /// target.
    /// </summary>
    static UI_MiniMap_Icon MiniMapIcon(UI_MiniMap_IconCtrl icons, MiniMapHintsType type, Vector3 position, Transform follow)
    {
        var icon = Child<UI_MiniMap_Icon>(icons.gameObject, "MiniMapIcon_" + type);
        icon.hintsType = type;
        icon.targetPosition = position;
        icon.followTarget = follow;
        return icon;
    }

    static UI_Map_Icon MapIcon(GameObject parent, MiniMapHintsType type)
    {
        var icon = Child<UI_Map_Icon>(parent, "MapIcon_" + type);
        icon.hintsType = type;
        return icon;
    }

    /// <summary>The objects of the shop's scene that the player and the printout use.</summary>
    public class Shop
    {
        public UI_Manage uiManage;
        public UI_Shop_Creator creator;
        public AudioController audio;
    }

    /// <summary>The menu as the engine loads it: the UI root, the shop's creator and the audio
    /// controller, with the shop prefab registered under UIPrefab/UI_Shop.</summary>
    public static Shop LoadShop()
    {
        var s = new Shop();
        Application.LoadLevel("Town");
        EngineHost.Load(() =>
        {
            new GameObject("GameLoader").AddComponent<GameLoader>();
            var root = new GameObject("UI_Manage");
            s.uiManage = root.AddComponent<UI_Manage>();
            s.creator = Child<UI_Shop_Creator>(root, "UI_Shop_Creator");
            // Adding the controller runs its Awake, which makes it the instance that GetInstance
            // returns.
            s.audio = new GameObject("AudioController").AddComponent<AudioController>();
            s.audio.audioSource = s.audio.gameObject.AddComponent<AudioSource>();
            // One clip, named as AudioName's only member, so PlaySound finds it by comparing
            // names.
            s.audio.clips = new[] { new AudioClip("ui_button_close") };
            // The shop is built here and registered under this path rather than placed in the
            // scene.
            EngineHost.RegisterPrefab("UIPrefab/UI_Shop", ShopPrefab());
        });
        return s;
    }

    /// <summary>
    /// Shared by every shop prefab built; they are in BoxType's order, Wooden, Bronze, Silver,
    /// Gold, and their names are what the example prints as the box material.
    /// </summary>
    static readonly Material[] boxMaterials = { new Material("Wooden"), new Material("Bronze"), new Material("Silver"), new Material("Golden") };

    static GameObject ShopPrefab()
    {
        var shopObject = new GameObject("UI_Shop");
        UI_Shop shop = shopObject.AddComponent<UI_Shop>();
        shop.uiAnimationCtrl = shopObject.AddComponent<UI_AnimationCtrl>();
        shop.objectTutorialChooseBox = Child(shopObject, "TutorialChooseBox");
        shop.objectTutorialOpenBox = Child(shopObject, "TutorialOpenBox");

        UI_Shop_ClothesInfo clothes = shop.uiClothesInfo = Child<UI_Shop_ClothesInfo>(shopObject, "ClothesInfo");
        clothes.sDefence = Child<UISprite>(clothes.gameObject, "DefenceIcon");
        clothes.lDefence = Child<UILabel>(clothes.gameObject, "Defence");
        clothes.objectProperty = Child(clothes.gameObject, "Property");
        clothes.sProperty = Child<UISprite>(clothes.objectProperty, "PropertyIcon");
        clothes.lProperty = Child<UILabel>(clothes.objectProperty, "PropertyNum");
        clothes.lPropertyDescribe = Child<UILabel>(clothes.gameObject, "PropertyDescribe");
        clothes.lPropertyNoSpeical = Child<UILabel>(clothes.gameObject, "PropertyNoSpecial");
        clothes.lVipDefence = Child<UILabel>(clothes.gameObject, "VipDefence");

        UI_Shop_BoxInfo boxInfo = shop.uiBoxInfo = Child<UI_Shop_BoxInfo>(shopObject, "BoxInfo");
        boxInfo.lName = Child<UILabel>(boxInfo.gameObject, "Name");
        boxInfo.lVeryRare = Child<UILabel>(boxInfo.gameObject, "VeryRare");
        boxInfo.lRare = Child<UILabel>(boxInfo.gameObject, "Rare");
        boxInfo.buttonOpen = Child<UIButton>(boxInfo.gameObject, "ButtonOpen");

        UI_Shop_EquipmentList list = shop.uiEquipmentList = Child<UI_Shop_EquipmentList>(shopObject, "EquipmentList");
        // The list and the result panel both point at the same box panel object.
        list.uiBoxInfo = boxInfo;
        list.itemButtons = new UIButton[4];
        list.itemNames = new UILabel[4];
        list.itemLaterMarks = new GameObject[4];
        // Four item slots, one per box: each button carries its own name label on the same object
        // and a LaterMark child that PrintShop reads.
        for (int i = 0; i < 4; i++)
        {
            list.itemButtons[i] = Child<UIButton>(list.gameObject, "Item" + i);
            list.itemNames[i] = list.itemButtons[i].gameObject.AddComponent<UILabel>();
            list.itemLaterMarks[i] = Child(list.itemButtons[i].gameObject, "LaterMark");
        }

        UI_Shop_BoxOpen open = shop.uiBoxOpen = boxInfo.uiBoxOpen = Child<UI_Shop_BoxOpen>(shopObject, "BoxOpen");
        // Materials 0 to 3 go to the wooden, bronze, silver and golden fields, with the fields'
        // names as they stand.
        open.WoodenMat = boxMaterials[0];
        open.BrozenMat = boxMaterials[1];
        open.SivlerMat = boxMaterials[2];
        open.GoldenMat = boxMaterials[3];
        GameObject box = Child(open.gameObject, "Box");
        // AnimationIgnoreTimescale looks up the Animation only when Play is called, so it may be
        // added first; the 1.3 second clip runs on real time while timeScale is 0 and, unless
        // looping, stops once its time passes 1.3 s, or drops below 0 when reversed.
        open.BoxAnimation = box.AddComponent<AnimationIgnoreTimescale>();
        box.AddComponent<Animation>().AddClip("BoxAnimation", 1.3f);
        open.BoxRender1 = Child<MeshRenderer>(box, "Bottom");
        open.BoxRender2 = Child<MeshRenderer>(box, "Lid");
        GameObject light = Child(open.gameObject, "Light");
        open.effectAnimation = light.AddComponent<AnimationIgnoreTimescale>();
        // The light clip lasts 2 seconds on the same real-time clock.
        light.AddComponent<Animation>().AddClip("FX_LightTurning", 2f);
        open.boxEffect = Child(open.gameObject, "BoxEffect");
        // Each particle object gets a ParticleSystem beside it; the example reads particle1's
        // isPlaying.
        open.particle1 = Child<ParticleIgnoreTimeScale>(open.gameObject, "Particle1");
        open.particle1.gameObject.AddComponent<ParticleSystem>();
        open.particle2 = Child<ParticleIgnoreTimeScale>(open.gameObject, "Particle2");
        open.particle2.gameObject.AddComponent<ParticleSystem>();

        // The shop and the open stage share one result panel, which holds back-references to the
        // shop and the box panel.
        UI_Shop_BoxInfo_Get get = shop.uiBoxGet = open.uiBoxGet = Child<UI_Shop_BoxInfo_Get>(shopObject, "BoxGet");
        get.uiShop = shop;
        get.uiBoxInfo = boxInfo;
        get.uiAnimationCtrl = get.gameObject.AddComponent<UI_AnimationCtrl>();
        get.AtlasRgba1 = Child<UIAtlas>(get.gameObject, "AtlasRgba1");
        get.AtlasRgba2 = Child<UIAtlas>(get.gameObject, "AtlasRgba2");
        get.lTitle = Child<UILabel>(get.gameObject, "Title");
        get.lDescribe = Child<UILabel>(get.gameObject, "Describe");
        get.lItemName = Child<UILabel>(get.gameObject, "ItemName");
        get.sItem1 = Child<UISprite>(get.gameObject, "Item1");
        get.lItem1 = Child<UILabel>(get.gameObject, "Item1Num");
        // The OK button lives under RewardNow, and Drop and Later under RewardLater; the example
        // picks by whether objectRewardNow is active.
        get.objectRewardNow = Child(get.gameObject, "RewardNow");
        get.buttonOk = Child<UIButton>(get.objectRewardNow, "ButtonOk");
        get.objectRewardLater = Child(get.gameObject, "RewardLater");
        get.buttonDrop = Child<UIButton>(get.objectRewardLater, "ButtonDrop");
        get.buttonLater = Child<UIButton>(get.objectRewardLater, "ButtonLater");
        return shopObject;
    }
}
