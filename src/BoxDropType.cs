/// <summary>
/// 箱子掉落类型
/// </summary>
public enum BoxDropType {
    Null, Clothes, Guns, Knifes, Goods
}
