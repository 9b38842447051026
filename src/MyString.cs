/// <summary>
/// 表的路径和界面图片名
/// </summary>
public class MyString {
    // Paths of the tables under Resources, without the .txt ending.
    public static string VipDailyBonusDir = "Data/VipDailyBonus";
    public static string BoxDir = "Data/Box";
    public static string BoxDropDir = "Data/BoxDrop";
    public static string ClothesDir = "Data/Clothes";
    public static string GunDir = "Data/Gun";
    public static string KnifeDir = "Data/Knife";
    public static string GoodsDir = "Data/Goods";

    /// <summary>
    /// Clothes sprites, indexed by the clothes table's src_index.
    /// </summary>
    public static string[] ClothesUIName = new string[] {
        "Clothes_CowboyHat", "Clothes_CowboyShirt", "Clothes_CowboyPants",
        "Clothes_SheriffHat", "Clothes_SheriffCoat", "Clothes_SheriffPants",
        "Clothes_Bandana"
    };

    /// <summary>
    /// Weapon sprites: 22 gun slots (gun ID / 11), then the knives (22 + knife ID).
    /// </summary>
    public static string[] UIShopWeaponName = new string[] {
        "Gun_00", "Gun_01", "Gun_02", "Gun_03", "Gun_04", "Gun_05", "Gun_06", "Gun_07", "Gun_08", "Gun_09", "Gun_10",
        "Gun_11", "Gun_12", "Gun_13", "Gun_14", "Gun_15", "Gun_16", "Gun_17", "Gun_18", "Gun_19", "Gun_20", "Gun_21",
        "Knife_0", "Knife_1", "Knife_2", "Knife_3"
    };

    /// <summary>
    /// Suit bonus icons in PropertyAddType order, HpAdd first.
    /// </summary>
    public static string[] ClothesSuitIcon = new string[] {
        "Suit_HpAdd", "Suit_HeadshotUp", "Suit_KnifeUp", "Suit_HumanUp", "Suit_NonhumanUp", "Suit_MoveUp", "Suit_GoldUp"
    };

    /// <summary>
    /// 掉落物品图片名
    /// </summary>
    public static string GetDropItemUIName(DropGoodsType goodsType) {
        return "Item_" + goodsType;
    }
}
