/// <summary>
/// 箱子类型
/// </summary>
public enum BoxType {
    Wooden, Bronze, Silver, Gold
}
