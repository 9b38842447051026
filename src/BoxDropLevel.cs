/// <summary>
/// 箱子掉落等级
/// </summary>
public enum BoxDropLevel {
    VeryRare, Rare, Uncommon, Common
}
