/// <summary>
/// 商店新手引导步骤
/// </summary>
public enum UIShopTutorialStep {
    Null, ChooseBox, OpenBox
}
