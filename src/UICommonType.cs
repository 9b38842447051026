/// <summary>
/// 公共界面的部分
/// </summary>
public enum UICommonType {
    Coin_Gem, Blood, Back
}
