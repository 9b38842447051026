/// <summary>
/// 套装属性加成类型
/// </summary>
public enum PropertyAddType {
    Null, HpAdd, HeadshotUp, KnifeUp, HumanUp, NonhumanUp, MoveUp, GoldUp
}
