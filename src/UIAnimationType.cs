/// <summary>
/// 界面动画类型
/// </summary>
public enum UIAnimationType {
    Alpha_Scale
}
