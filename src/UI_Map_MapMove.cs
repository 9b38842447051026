/*
 * Passes the press and drag events this map object receives straight to MiniMapCtrl.Instance, with
 * no handling of its own.
 */
using UnityEngine;

public class UI_Map_MapMove : MonoBehaviour {
	
	public UI_Map_MapCtrl uiMapCtrl;
	public UITexture uiTexture;
	
	/*
	UITexture 点击后会按照自定义属性进行变换，原有的Unity的BoxCollider会重样改变变换属性
	OnPress方法用以屏幕上单高或持续点击/OnDrag判断了拖动
	*/
	void OnPress(bool isDown){
		MiniMapCtrl.Instance.OnPress(isDown);
	}
		
	void OnDrag(Vector2 delta){
		MiniMapCtrl.Instance.OnDrag(delta);
	}
	
}
