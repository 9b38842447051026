/*
 * Shows the current mission's text on the map page. Show activates the panel and UpdateState fills
 * it in, or turns it off again when no mission is running. The main mission is used when
 * ReceivedCurMissionMain is set, otherwise the branch mission; its ID indexes the
 * special-description arrays, and MissionTypeCurrentIndex picks the step text.
 */
using UnityEngine;

public class UI_Map_MissionDescribe : MonoBehaviour {
	public UILabel lMissionDescribe;
	public UILabel lMissionSpecial1;
	public UILabel lMissionSpecial2;
	
	public void Show(){
		base.gameObject.SetActiveRecursively(true);
		UpdateState();
	}
	
	public bool IsShowing(){
		return base.gameObject.active;
	
	}
	//更新任务说明状态
	private void UpdateState() {
		// Show has already activated the panel, so it is switched back off here when no mission is
		// running.
		if (!MissionCtrl.IsInMission()) {
			base.gameObject.SetActiveRecursively(false);
			return;
		}
		//判断主支线任务，然后根据主支线任务显示具体状态
		MissionUnlockType missionType = MissionUnlockType.Main;
		int missionID = 0;
		if (GameDataSave.ReceivedCurMissionMain) {		//如果是主线
			missionType = MissionUnlockType.Main;
			missionID = GameDataSave.MissionMainID;
		} else {
			missionType = MissionUnlockType.Branch;
			missionID = GameDataSave.MissionBranchID;
		}
		switch (missionType) {
		case MissionUnlockType.Main:
			lMissionDescribe.text = MissionString.GetLittleMissionMainDescribe(missionID,GameDataSave.MissionTypeCurrentIndex);
			// missionID must be a valid index into both special-description arrays of the chosen
			// mission line.
			lMissionSpecial1.text = MissionString.SpecialMissionMainDescibe1[missionID];
			lMissionSpecial2.text = MissionString.SpecialMissionMainDescibe2[missionID];
			break;
		case MissionUnlockType.Branch:
			lMissionDescribe.text = MissionString.GetLittleMissionBranchDescribe(missionID,GameDataSave.MissionTypeCurrentIndex);
			lMissionSpecial1.text = MissionString.SpecialMissionBranchDescibe1[missionID];
			lMissionSpecial2.text = MissionString.SpecialMissionBranchDescibe2[missionID];
			break;
		}
	}
	
	
	public void Hide(bool withAnimation) {
		base.gameObject.SetActiveRecursively(false);
	}
	
}
