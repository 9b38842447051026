/// <summary>
/// 界面创建者的接口
/// </summary>
public interface UIBase {
	void Show(object param);
	void Hide(object param);
}
