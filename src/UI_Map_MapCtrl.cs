/*
 * Opens and closes the full-screen map page. Show activates the page, puts MiniMapCtrl into
 * full-screen state, draws its render texture over the whole UITexture, fills in the mission text,
 * rebuilds the icons and clears any item hint. Hide returns the icons to the pool, deactivates the
 * page and hides three shared UI widgets. ShowAnimalSkinPos shows a hint text for an item type;
 * for the five skin types it also moves a circle marker and sends the full-screen camera to a
 * fixed position and field of view.
 */
using UnityEngine;

public class UI_Map_MapCtrl : MonoBehaviour {
	public UI_Map_IconCtrl uiIconCtrl;
	public UI_Map_MapMove uiMapMove;
	
	
	public UITexture mapTexture;	//这个贴图是动态生成的，在MiniMapCtrl初始化函数中生成
	
	public UI_Map_MissionDescribe uiMapMissionDescribe;
	
	public GameObject AnimalSkinMapObject;
	public GameObject CircleObject;
	public TweenScale CircleScale;
	public GameObject WordsObject;
	public UILabel lAnimalWords;
	/// <summary>
	/// One camera position, field of view and circle position per skin type, used by
	/// ShowAnimalSkinPos; bear and deer share identical values, and all five circle positions and
	/// fields of view are equal.
	/// </summary>
	private Vector3 BearSkinCamLocalPos = new Vector3(44.28215f,-449.5558f,188.0149f);	//GameObject 与相机的相对位置
	private float BearSkinCamFieldView = 100f;											//相机可显示范围
	private Vector3 BearSkinCircleLocalPos = new Vector3(167.1f,-42.5f,0f);
	//deer
	private Vector3 DeerSkinCamLocalPos = new Vector3(44.28215f,-449.5558f,188.0149f);	//GameObject 与相机的相对位置
	private float DeerSkinCamFieldView = 100f;											//相机可显示范围
	private Vector3 DeerSkinCircleLocalPos = new Vector3(167.1f,-42.5f,0f);
	//fox
	private Vector3 FoxSkinCamLocalPos = new Vector3(392.2872f,-449.5558f,264.9563f);	//GameObject 与相机的相对位置
	private float FoxSkinCamFieldView = 100f;											//相机可显示范围
	private Vector3 FoxSkinCircleLocalPos = new Vector3(167.1f,-42.5f,0f);
	//jaguar
	private Vector3 JaguarSkinCamLocalPos = new Vector3(182.149f,-449.5558f,189.3362f);	//GameObject 与相机的相对位置
	private float JaguarSkinCamFieldView = 100f;											//相机可显示范围
	private Vector3 JaguarSkinCircleLocalPos = new Vector3(167.1f,-42.5f,0f);
	//wolf
	private Vector3 WolfSkinCamLocalPos = new Vector3(175.0528f,-449.5558f,-76.31035f);	//GameObject 与相机的相对位置
	private float WolfSkinCamFieldView = 100f;											//相机可显示范围
	private Vector3 WolfSkinCircleLocalPos =new Vector3(167.1f,-42.5f,0f);
	
	void Start(){
	
	}
	
	/// <summary>
	/// The mini map is switched to the full-screen state before its render texture is bound to
	/// mapTexture.
	/// </summary>
	public void Show(){
		base.gameObject.SetActiveRecursively(true);
		//暂停小地图中角色的移动（位置固定）
		MiniMapCtrl.Instance.Show(MiniMapState.FullScreenMap);
		//跟随小地图相机的变化
		mapTexture.mainTexture = MiniMapCtrl.Instance.GetRenderTexture();
		// The full 0–1 UV rect shows the whole render texture with no offset or tiling.
		mapTexture.uvRect = new Rect(0,0,1,1);
		
		uiMapMissionDescribe.Show();
		
		uiIconCtrl.Show();
		
		// Null hides the item hint panel, so a hint left from the previous opening does not show
		// again.
		ShowAnimalSkinPos(AnimalSkinMapType.Null);
	}
	
	public void Hide(){
		// Icons go back to the pool before the page and its children are deactivated.
		uiIconCtrl.DestroyAllHints();
		base.gameObject.SetActiveRecursively(false);
		
		// The page also hides the shared coin/gem, blood and back widgets when it closes.
		UI_Manage.GetInstance().uiCommon.Hide(UICommonType.Coin_Gem);
		UI_Manage.GetInstance().uiCommon.Hide(UICommonType.Blood);
		UI_Manage.GetInstance().uiCommon.Hide(UICommonType.Back);
	}
	
	public void EnableButtons() {
	}

	public void DisableButtons() {
	}
	
	void ButtonOnClicked (GameObject button) {

	}
	#region  动物皮肤图标
	/// <summary>
	/// Every case except Null activates the hint panel and sets its text. Skin cases also place the
	/// circle and move the FullScreenMap camera. The remaining item cases turn the circle off and
	/// leave the camera where it is. A value with no case changes nothing.
	/// </summary>
	public void ShowAnimalSkinPos(AnimalSkinMapType animalType)
	{
		switch(animalType)
		{
		case AnimalSkinMapType.Null:
			AnimalSkinMapObject.SetActiveRecursively(false);
			break;
		case AnimalSkinMapType.BearSkin:
			{
				lAnimalWords.text = "熊皮有时可以在森林里找到，或在商店的箱子里得到!";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.transform.localPosition = BearSkinCircleLocalPos; 
				MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap,BearSkinCamLocalPos,BearSkinCamFieldView);
			}
			break;
		case AnimalSkinMapType.DeerSkin:
			{
				lAnimalWords.text = "鹿皮可以在森林里找到，也可以在商店里得到!";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.transform.localPosition = DeerSkinCircleLocalPos; 
				MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap,DeerSkinCamLocalPos,DeerSkinCamFieldView);
			}
			break;
		case AnimalSkinMapType.FoxSkin:
			{
				lAnimalWords.text = "狐狸皮可以在城外找到，也可以在商店里得到!";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.transform.localPosition = FoxSkinCircleLocalPos; 
				MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap,FoxSkinCamLocalPos,FoxSkinCamFieldView);
			}
			break;
		case AnimalSkinMapType.JaguarSkin:
			{
				lAnimalWords.text = "美洲虎皮有时可以在监狱里找到，也可以在商店的箱子里得到!";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.transform.localPosition = JaguarSkinCircleLocalPos; 
				MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap,JaguarSkinCamLocalPos,JaguarSkinCamFieldView);
			}
			break;
		case AnimalSkinMapType.WolfSkin:
			{
				lAnimalWords.text = "狼皮可以在墓地里找到，也可以在商店里得到!";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.transform.localPosition = WolfSkinCircleLocalPos; 
				MiniMapCtrl.Instance.SetCameraPosAndField(MiniMapState.FullScreenMap,WolfSkinCamLocalPos,WolfSkinCamFieldView);
			}
			break;
		case AnimalSkinMapType.BloodVial:
			{
				lAnimalWords.text = "血瓶可以从任何人身上掉落，也可以在商店里购买.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				// Item types other than the five skins show only the text, so the circle marker is
				// switched off.
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.BigBloodVial:
			{
				lAnimalWords.text = "大血瓶可以从任何人身上掉落，也可以在商店里购买.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.PistolAmmo:
			{
				lAnimalWords.text = "手枪弹药可以从手枪敌人身上掉落，也可以在商店里购买.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.ShotgunAmmo:
			{
				lAnimalWords.text = "霰弹枪的弹药可以从散弹枪的敌人，也可以在商店购买.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.RifleAmmo:
			{
				lAnimalWords.text = "步枪弹药可以从步枪敌人身上掉落，也可以在商店里购买.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.GunPart1:
			{
				lAnimalWords.text = "破碎的材料可以从敌人身上掉落，也可以从商店的箱子里掉落.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.GunPart2:
			{
				lAnimalWords.text = "小物品可以从强壮的敌人身上掉落，也可以从商店的箱子里掉落.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.GunPart3:
			{
				lAnimalWords.text = "大的材料可以从真正强大的敌人，也可以在商店的箱子里掉落.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.GunPart4:
			{
				lAnimalWords.text = "稀有的物品可以从boss敌人身上掉落，也可以从商店的箱子里掉落.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		case AnimalSkinMapType.WHISKY:
			{
				lAnimalWords.text = "威士忌酒瓶可以在西方的某个地方找到，可以收集起来卖个好价钱.";
				AnimalSkinMapObject.SetActiveRecursively(true);
				CircleObject.SetActiveRecursively(false);
			}
			break;
		}
	}
	
	public void HideAnimalSkinHints() {
		// Resets only while the panel is active, so a call when it is already hidden does nothing.
		if (AnimalSkinMapObject.active) {
			ShowAnimalSkinPos(AnimalSkinMapType.Null);
		}
	}
	#endregion
}
