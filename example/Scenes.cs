// The engine's part of the start: builds the scenes as the engine would load them. The example
// and the tests share it.
using UnityEngine;

public static class Scenes
{
    /// <summary>The start: a scene that holds the game's loader, which loads every table once.</summary>
    public static void LoadStart()
    {
        EngineHost.Load(() => new GameObject("GameLoader").AddComponent<GameLoader>());
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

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
        public UI_MiniMap_Icon[] miniMapIcons;
    }

    /// <summary>The town as the engine loads it: the UI root with the HUD and the corner minimap
    /// and its markers, the map camera, the hidden full-screen map with its marker prefabs, a
    /// player and a bandit that a minimap marker follows.</summary>
    public static Map LoadMap()
    {
        var s = new Map();
        Application.LoadLevel("Town");
        EngineHost.Load(() =>
        {
            new GameObject("GameLoader").AddComponent<GameLoader>();
            s.player = new GameObject("Player") { tag = "Player" };
            s.player.transform.position = new Vector3(20, 0, -30);
            s.player.transform.rotation = Quaternion.Euler(0, 45, 0);
            s.bandit = new GameObject("Bandit");
            s.bandit.transform.position = new Vector3(-60, 0, 90);

            // The map camera looks down on the town; its controller's frame is turned over.
            var camRoot = new GameObject("MiniMapCtrl");
            camRoot.transform.localRotation = Quaternion.Euler(180, 0, 0);
            var camera = Child<Camera>(camRoot, "MapCamera");
            camera.transform.localRotation = Quaternion.Euler(-90, 0, 0);
            s.miniMapCtrl = camRoot.AddComponent<MiniMapCtrl>();
            s.miniMapCtrl.mapCamera = camera;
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
            s.miniMapIcons = new UI_MiniMap_Icon[3];
            s.miniMapIcons[0] = MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.MissionMainPos, new Vector3(100, 0, 50), null);
            s.miniMapIcons[1] = MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.EnemyPos, Vector3.zero, s.bandit.transform);
            s.miniMapIcons[2] = MiniMapIcon(miniMap.uiIconCtrl, MiniMapHintsType.ShootPractice, new Vector3(-80, 0, -120), null);

            GameObject mapObject = Child(root, "UI_Map");
            UI_Map_MapCtrl map = s.mapCtrl = mapObject.AddComponent<UI_Map_MapCtrl>();
            map.mapTexture = Child<UITexture>(mapObject, "MapTexture");
            map.mapTexture.transform.localScale = new Vector3(512, 512, 1);
            map.uiMapMove = map.mapTexture.gameObject.AddComponent<UI_Map_MapMove>();
            map.uiMapMove.uiMapCtrl = map;
            map.uiMapMove.uiTexture = map.mapTexture;
            map.uiMapMissionDescribe = Child<UI_Map_MissionDescribe>(mapObject, "MissionDescribe");
            map.uiMapMissionDescribe.lMissionDescribe = Child<UILabel>(map.uiMapMissionDescribe.gameObject, "Describe");
            map.uiMapMissionDescribe.lMissionSpecial1 = Child<UILabel>(map.uiMapMissionDescribe.gameObject, "Special1");
            map.uiMapMissionDescribe.lMissionSpecial2 = Child<UILabel>(map.uiMapMissionDescribe.gameObject, "Special2");

            UI_Map_IconCtrl icons = map.uiIconCtrl = Child<UI_Map_IconCtrl>(mapObject, "Icons");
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
            icons.PlayerIcon = MapIcon(icons.gameObject, MiniMapHintsType.Player);

            map.AnimalSkinMapObject = Child(mapObject, "AnimalSkin");
            map.CircleObject = Child(map.AnimalSkinMapObject, "Circle");
            map.CircleScale = map.CircleObject.AddComponent<TweenScale>();
            map.WordsObject = Child(map.AnimalSkinMapObject, "Words");
            map.lAnimalWords = map.WordsObject.AddComponent<UILabel>();
            mapObject.SetActiveRecursively(false);
        });
        return s;
    }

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
}
