/*
 * Keeps a pool of map marker icons for the full-screen map. Show moves every on-screen icon into
 * the reuse list, deactivates them, hides the player marker and then rebuilds all markers.
 * GenerateMiniMapHints places the player marker from the mini-map's player transform and one icon
 * for each entry of the mini-map icon list; the Mine scene gets neither. GetHintsObject reuses a
 * parked icon of the matching type before it instantiates a prefab. usedHints and unusedHints are
 * the pool state that Show, Update, Hide and DestroyAllHints all share.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Map_IconCtrl : MonoBehaviour {
	
	/// <summary>
	/// Show deactivates this object and all its children before it rebuilds the markers.
	/// </summary>
	public GameObject PrefabParents;
	
	//各个场景中存在的各种提示图标提示物预制体(预制体统一放在PrefabParents中(确保每次图标根据多少图标被激活))
	public GameObject MissionMainPosHintsPrefab;//任务目标位置
	public GameObject MissionBranchPosHintsPrefab;//支线任务目标位置
	public GameObject EnemyPosHintsPrefab;//敌人目标位置
	public GameObject ArrivePosHintsPrefab;//到达位置
	
	public GameObject ShootPracticeHintsPrefab;//射击练习
	public GameObject DartHintsPrefab;//飞刀
	public GameObject QuickDrawHintsPrefab;//拔枪
	public GameObject TwentyOneHintsPrefab;//21点
	public GameObject RideHorseHintsPrefab;//赛马
	
	//玩家位置图标，玩家进入小地图后立即产生
	public UI_Map_Icon PlayerIcon;
	
	/// <summary>
	/// Icons now on screen, which Update refreshes every frame; it can include PlayerIcon.
	/// </summary>
	private List<UI_Map_Icon> usedHints = new List<UI_Map_Icon>();
	/// <summary>
	/// Hidden icons waiting to be reused by GetHintsObject, which matches them by hintsType.
	/// </summary>
	private List<UI_Map_Icon> unusedHints = new List<UI_Map_Icon>();
	
	//显示图标物
	public void Show(){
		PrefabParents.SetActiveRecursively(false);
		//先将之前已经存在的图标收起来
		unusedHints.AddRange(usedHints);
		for(int i = 0; i < unusedHints.Count; ++i) {
			unusedHints[i].SetActive(false);
		}
		//角色位置图标先刷掉
		PlayerIcon.Hide();
		//已经使用的图标清空
		usedHints.Clear();
		//重新生成图标位置
		GenerateMiniMapHints();
	}
	
	void Update(){
		// Null entries are skipped, so an icon destroyed elsewhere does not break the loop.
		for(int i = 0;i < usedHints.Count;i++){
			if(usedHints[i] != null){
				usedHints[i].MyUpdate();
			}
		}
	}
	
	//隐藏图片物几个基本的构成物
	public void Hide(){
		// Icons stay in usedHints, so Update keeps calling MyUpdate on them and a later Show still
		// recycles them.
		for(int i = 0; i < usedHints.Count; ++i) {
			usedHints[i].Hide();
		}
	}
	
	public void GenerateMiniMapHints() {
		Transform playerTrans = UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiMapCtrl.GetPlayerTrans();
		if (playerTrans != null) {
			GameScenes currentScene = GameSceneCtrl.GetCurrentScene();
			if (currentScene != GameScenes.Mine) {	//当前场景ID
				//--先产生玩家位置提示
                PlayerIcon.Show(this,playerTrans.position);
				// Adds the map's correction rotation to the player's rotation, then keeps only the
				// yaw, negated about z; a combined yaw of 90° gives the icon Euler(0,0,-90).
				Quaternion quater = playerTrans.rotation * UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiMapCtrl.GetPlayerCorrectQuaternion();
				Quaternion relativeQua = Quaternion.Euler(0,0,-quater.eulerAngles.y);
				PlayerIcon.CorrectRotation(relativeQua);
				// The Contains check stops PlayerIcon from being added twice when this runs again
				// without Show clearing the list.
				if (!usedHints.Contains(PlayerIcon))
	                usedHints.Add(PlayerIcon);
			}
		} else {
			// With no player transform the marker is hidden and dropped from usedHints, so Update
			// no longer drives it.
			PlayerIcon.Hide();
			if (usedHints.Contains(PlayerIcon))
				usedHints.Remove(PlayerIcon);
		}
		
		//--当前场景中的位置提示
		
		if (GameSceneCtrl.GetCurrentScene() != GameScenes.Mine) {	//当前场景ID
			// Each entry's hintsType chooses the icon type, and its followTarget, when set, takes
			// priority over the fixed targetPosition.
			List<UI_MiniMap_Icon> hints = UI_Manage.GetInstance().uiCommon.uiMiniMapCtrl.uiIconCtrl.GetIconList();
			for (int i = 0; i < hints.Count; i++) {
				UI_Map_Icon uiHint = GetHintsObject(hints[i].hintsType);	//这里边有循环
				usedHints.Add(uiHint);
				// Reparenting under this controller and resetting local position and scale gives
				// pooled and new icons the same starting transform before Show places them.
				uiHint.transform.parent = this.transform;
				uiHint.transform.localPosition = Vector3.zero;
				uiHint.transform.localScale = Vector3.one;
				
				//改变位置,或按照位置实时移动
				if (hints[i].followTarget != null) {
					uiHint.Show(this,hints[i].followTarget.position);
				} else {
	                uiHint.Show(this,hints[i].targetPosition);
				}
			}
		}	
	}
	
	/// <summary>
	/// Linear search: the first parked icon of the same type is removed from the pool and returned.
	/// Only when none matches is the prefab for that type instantiated at the prefab's own position
	/// and rotation. The caller reparents the result.
	/// </summary>
	private UI_Map_Icon GetHintsObject(MiniMapHintsType hintType) {
		for (int i = 0; i < unusedHints.Count; i++) {
			if (unusedHints[i].hintsType == hintType) {
				UI_Map_Icon tempHint = unusedHints[i];
				unusedHints.RemoveAt(i);
				return tempHint;
			}
		}
		
		switch (hintType) {
		case MiniMapHintsType.EnemyPos:
			GameObject enemyHint = MonoBehaviour.Instantiate(this.EnemyPosHintsPrefab, this.EnemyPosHintsPrefab.transform.position, this.EnemyPosHintsPrefab.transform.rotation) as GameObject;
			return enemyHint.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.MissionMainPos:
			GameObject missionMainHint = MonoBehaviour.Instantiate(this.MissionMainPosHintsPrefab, this.MissionMainPosHintsPrefab.transform.position, this.MissionMainPosHintsPrefab.transform.rotation) as GameObject;
			return missionMainHint.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.MissionBranchPos:
			GameObject missionBranchHint = MonoBehaviour.Instantiate(this.MissionBranchPosHintsPrefab, this.MissionBranchPosHintsPrefab.transform.position, this.MissionBranchPosHintsPrefab.transform.rotation) as GameObject;
			return missionBranchHint.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.ArrivePos:
			GameObject arrivePos = MonoBehaviour.Instantiate(this.ArrivePosHintsPrefab, this.ArrivePosHintsPrefab.transform.position, this.ArrivePosHintsPrefab.transform.rotation) as GameObject;
			return arrivePos.GetComponent<UI_Map_Icon>();
		//所有的小游戏----------------产生对于的标志
		case MiniMapHintsType.Dart:
			GameObject dartHint = MonoBehaviour.Instantiate(this.DartHintsPrefab, this.DartHintsPrefab.transform.position, this.DartHintsPrefab.transform.rotation) as GameObject;
			return dartHint.GetComponent<UI_Map_Icon>();
		case MiniMapHintsType.QuickDraw:
			GameObject quickDrawHint = MonoBehaviour.Instantiate(this.QuickDrawHintsPrefab, this.QuickDrawHintsPrefab.transform.position, this.QuickDrawHintsPrefab.transform.rotation) as GameObject;
			return quickDrawHint.GetComponent<UI_Map_Icon>();	
		case MiniMapHintsType.RideHorse:
			GameObject rideHorseHint = MonoBehaviour.Instantiate(this.RideHorseHintsPrefab, this.RideHorseHintsPrefab.transform.position, this.RideHorseHintsPrefab.transform.rotation) as GameObject;
			return rideHorseHint.GetComponent<UI_Map_Icon>();	
		case MiniMapHintsType.ShootPractice:
			GameObject shootPracticeHint = MonoBehaviour.Instantiate(this.ShootPracticeHintsPrefab, this.ShootPracticeHintsPrefab.transform.position, this.ShootPracticeHintsPrefab.transform.rotation) as GameObject;
			return shootPracticeHint.GetComponent<UI_Map_Icon>();	
		case MiniMapHintsType.TwentyOne:
			GameObject twentyOneHint = MonoBehaviour.Instantiate(this.TwentyOneHintsPrefab, this.TwentyOneHintsPrefab.transform.position, this.TwentyOneHintsPrefab.transform.rotation) as GameObject;
			return twentyOneHint.GetComponent<UI_Map_Icon>();				
		}
		
		// Any type without a case above reaches this line.
		return null;
	}
	
	//销毁所有图标
	public void DestroyAllHints() {
		// Icons are hidden and moved to the pool instead of being destroyed, and the Contains
		// check keeps the pool free of duplicates.
		for (int i = 0; i < usedHints.Count; ++i) {
			usedHints[i].Hide();
			if (!unusedHints.Contains(usedHints[i])) {
				unusedHints.Add(usedHints[i]);
			}
		}
		usedHints.Clear();		//用于屏幕上的的图片
	}
	
}
