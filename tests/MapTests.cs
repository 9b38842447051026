/*
 * Drives the full-screen map in a hosted map scene: showing and hiding it, placing markers from
 * world positions, panning by drag, the mission panel, item and skin hints, and the escape-key
 * listener stack. The constructor clears the engine host, loads the map scene, and marks main
 * mission 2 at step 1 as received before running one frame, so every test starts from the same
 * four markers. Marker positions are checked against MapPoint, which turns ground metres into map
 * pixels. Lookups go through Marker, which expects exactly one marker of each type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests
{
    /// <summary>
    /// Comes from Scenes.LoadMap in the constructor and holds the scene objects the tests use: the
    /// player, the bandit, the minimap camera and the UI.
    /// </summary>
    readonly Scenes.Map scene;
    readonly UI_Map_MapCtrl map;

    public MapTests()
    {
        EngineHost.Clear();
        scene = Scenes.LoadMap();
        map = scene.mapCtrl;
        GameDataSave.ReceivedCurMissionMain = true;
        GameDataSave.ReceivedCurMissionBranch = false;
        GameDataSave.MissionMainID = 2;
        GameDataSave.MissionTypeCurrentIndex = 1;
        // One frame lets the scene's per-frame code run once before a test starts.
        EngineHost.Frame();
    }

    // The full-screen view: the camera 450 above the ground with a field of view of 90, drawn
    // into 512 pixels, so a metre on the ground is 256/450 of a pixel on the map.
    static Vector3 MapPoint(float x, float z) { return new Vector3(x * 256f / 450f, z * 256f / 450f, 0); }

    UI_Map_Icon[] Markers() { return map.uiIconCtrl.GetComponentsInChildren<UI_Map_Icon>(); }

    /// <summary>
    /// Single throws when there are no markers or more than one of a type, so every lookup also
    /// checks that no marker is missing or doubled.
    /// </summary>
    UI_Map_Icon Marker(MiniMapHintsType type) { return Markers().Single(m => m.hintsType == type); }

    [Fact]
    public void OpeningShowsTheMapAndClosingHidesItWithTheHud()
    {
        map.Show();
        Assert.True(map.gameObject.active);
        Assert.Same(scene.miniMapCtrl.GetRenderTexture(), map.mapTexture.mainTexture);
        Assert.Equal(new Rect(0, 0, 1, 1).ToString(), map.mapTexture.uvRect.ToString());
        Assert.True(map.uiMapMissionDescribe.IsShowing());
        // The four markers are the player, the enemy, the main mission and the shooting practice.
        Assert.Equal(4, Markers().Length);
        Assert.False(map.AnimalSkinMapObject.active);

        // Hiding the map must also leave the coin and gem display, the blood bar and the back
        // button hidden.
        map.Hide();
        Assert.False(map.gameObject.active);
        UICommon common = scene.uiManage.uiCommon;
        Assert.False(common.objectCoinGem.active || common.objectBlood.active || common.objectBack.active);

        // Showing the map a second time must not add markers: the count stays at 4.
        map.Show();
        Assert.True(map.gameObject.active);
        Assert.Equal(4, Markers().Length);
    }

    [Fact]
    public void MarkersStandAtTheirTargetsMapPoints()
    {
        map.Show();
        UI_Map_Icon player = Marker(MiniMapHintsType.Player);
        Assert.Equal(MapPoint(20, -30), player.transform.localPosition);
        // Heading 45 plus the map's correction of 90, turned the other way on the flat map.
        Assert.Equal(225f, player.transform.localEulerAngles.z, 2);
        Assert.Equal(MapPoint(-60, 90), Marker(MiniMapHintsType.EnemyPos).transform.localPosition);
        Assert.Equal(MapPoint(100, 50), Marker(MiniMapHintsType.MissionMainPos).transform.localPosition);
        Assert.Equal(MapPoint(-80, -120), Marker(MiniMapHintsType.ShootPractice).transform.localPosition);
    }

    [Fact]
    public void WithNoPlayerThereIsNoPlayerMarker()
    {
        UnityEngine.Object.Destroy(scene.player);
        map.Show();
        Assert.Equal(3, Markers().Length);
        Assert.DoesNotContain(Markers(), m => m.hintsType == MiniMapHintsType.Player);
    }

    [Fact]
    public void TheMineHasNoMarkers()
    {
        Application.LoadLevel("Mine");
        map.Show();
        Assert.Empty(Markers());
    }

    [Fact]
    public void DraggingTheMapPansTheCameraAndTheMarkersFollowNextFrame()
    {
        map.Show();
        GameObject texture = map.mapTexture.gameObject;
        // A drag without a press first is ignored: the camera stays at its start of 450 above the
        // ground.
        texture.SendMessage("OnDrag", new Vector2(45, 0));
        Assert.Equal(new Vector3(0, -450, 0), scene.miniMapCtrl.mapCamera.transform.localPosition);

        texture.SendMessage("OnPress", true);
        texture.SendMessage("OnDrag", new Vector2(45, -90));
        texture.SendMessage("OnPress", false);
        // A pressed drag of (45, -90) moves the camera to -45 along x and -90 along z.
        Assert.Equal(new Vector3(-45, -450, -90), scene.miniMapCtrl.mapCamera.transform.localPosition);
        // Markers do not move until a frame has run.
        Assert.Equal(MapPoint(100, 50), Marker(MiniMapHintsType.MissionMainPos).transform.localPosition);
        EngineHost.Frame();
        // After the frame, each marker has moved by the drag in ground units. The mission marker
        // goes from (100, 50) to (145, -40), and the player from (20, -30) to (65, -120).
        Assert.Equal(MapPoint(145, -40), Marker(MiniMapHintsType.MissionMainPos).transform.localPosition);
        Assert.Equal(MapPoint(65, -120), Marker(MiniMapHintsType.Player).transform.localPosition);
    }

    [Fact]
    public void MissionPanelShowsTheMainOrBranchMissionOrNothing()
    {
        map.Show();
        UI_Map_MissionDescribe panel = map.uiMapMissionDescribe;
        // With the main mission received, the panel shows step MissionTypeCurrentIndex of mission
        // MissionMainID, and the special lines indexed by that mission.
        Assert.Equal(MissionString.GetLittleMissionMainDescribe(2, 1), panel.lMissionDescribe.text);
        Assert.Equal((MissionString.SpecialMissionMainDescibe1[2], MissionString.SpecialMissionMainDescibe2[2]), (panel.lMissionSpecial1.text, panel.lMissionSpecial2.text));

        GameDataSave.ReceivedCurMissionMain = false;
        GameDataSave.ReceivedCurMissionBranch = true;
        GameDataSave.MissionBranchID = 9;
        map.Show();
        Assert.Equal("消灭所有[E71E1D]僵尸[-]", panel.lMissionDescribe.text);
        Assert.Equal((MissionString.SpecialMissionBranchDescibe1[9], MissionString.SpecialMissionBranchDescibe2[9]), (panel.lMissionSpecial1.text, panel.lMissionSpecial2.text));

        // With neither mission received, the whole panel is hidden.
        GameDataSave.ReceivedCurMissionBranch = false;
        map.Show();
        Assert.False(panel.IsShowing());
    }

    [Fact]
    public void ItemHintsShowTheirTextAndSkinsTheirPlace()
    {
        map.Show();
        map.ShowAnimalSkinPos(AnimalSkinMapType.PistolAmmo);
        Assert.True(map.AnimalSkinMapObject.active);
        Assert.StartsWith("手枪弹药", map.lAnimalWords.text);
        // An ammo hint only shows its text: no circle appears and the camera stays where it was.
        Assert.False(map.CircleObject.active);
        Assert.Equal(new Vector3(0, -450, 0), scene.miniMapCtrl.mapCamera.transform.localPosition);

        map.ShowAnimalSkinPos(AnimalSkinMapType.WolfSkin);
        Assert.StartsWith("狼皮", map.lAnimalWords.text);
        Assert.True(map.CircleObject.active);
        Assert.Equal(new Vector3(167.1f, -42.5f, 0f), map.CircleObject.transform.localPosition);
        // A skin hint moves the camera onto the place circled on the map and widens the view from
        // 90 to 100.
        Assert.Equal(new Vector3(175.0528f, -449.5558f, -76.31035f), scene.miniMapCtrl.mapCamera.transform.localPosition);
        Assert.Equal(100f, scene.miniMapCtrl.mapCamera.fieldOfView);

        map.HideAnimalSkinHints();
        Assert.False(map.AnimalSkinMapObject.active);
        map.ShowAnimalSkinPos(AnimalSkinMapType.DeerSkin);
        // The Null type hides the hint the same way HideAnimalSkinHints does.
        map.ShowAnimalSkinPos(AnimalSkinMapType.Null);
        Assert.False(map.AnimalSkinMapObject.active);
    }

    [Fact]
    public void ThePoolReusesAMarkerOfTheSameType()
    {
        map.Show();
        UI_Map_Icon enemy = Marker(MiniMapHintsType.EnemyPos);
        map.Hide();
        scene.bandit.transform.position = new Vector3(10, 0, 10);
        map.Show();
        // Hiding and showing again hands back the same enemy marker object, moved to the bandit's
        // new position.
        Assert.Same(enemy, Marker(MiniMapHintsType.EnemyPos));
        Assert.Equal(MapPoint(10, 10), enemy.transform.localPosition);
    }

    [Fact]
    public void ThePlayerMarkerIsNeverHandedOutAsAHint()
    {
        // Switching off one of the scene's icons leaves three markers. The repeated show and hide
        // calls below check that the player marker stays the same object and is not reused for
        // another marker.
        scene.miniMapIcons[2].gameObject.SetActiveRecursively(false);
        map.Show();
        map.Show();
        map.Hide();
        map.Show();
        Assert.Same(map.uiIconCtrl.PlayerIcon, Marker(MiniMapHintsType.Player));
        Assert.Equal(3, Markers().Length);
    }

    [Fact]
    public void ADestroyedMarkerIsSkipped()
    {
        map.Show();
        // The next frame's marker update must step past the destroyed marker and still move the
        // others. The mission marker moves by the 45 drag to (145, 50).
        UnityEngine.Object.Destroy(Marker(MiniMapHintsType.EnemyPos).gameObject);
        map.mapTexture.gameObject.SendMessage("OnPress", true);
        map.mapTexture.gameObject.SendMessage("OnDrag", new Vector2(45, 0));
        EngineHost.Frame();
        Assert.Equal(MapPoint(145, 50), Marker(MiniMapHintsType.MissionMainPos).transform.localPosition);
    }

    [Fact]
    public void EscapeCallsTheTopListenerForOneFrame()
    {
        var called = new List<string>();
        Action first = () => called.Add("first");
        Action second = () => called.Add("second");
        UI_Manage ui = UI_Manage.GetInstance();
        ui.PushInputEscapeLisener(first);
        ui.PushInputEscapeLisener(second);
        // Only the top listener runs, and only once: the key press lasts for one frame even though
        // two frames run.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Frame();
        EngineHost.Frame();
        // After the top listener is popped, Escape reaches the one below it.
        ui.PopInputEscapeLisener(second);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Frame();
        Assert.Equal(new[] { "second", "first" }, called);
    }
}
