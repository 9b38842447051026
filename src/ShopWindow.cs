/// <summary>
/// 商店窗口
/// </summary>
public enum ShopWindow {
    Box
}
