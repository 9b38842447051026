/// <summary>
/// 掉落物品类型
/// </summary>
public enum DropGoodsType {
    /// <summary>
    /// AnimalSkinMapType's order without Null, so each value is one lower than its namesake there.
    /// </summary>
    BearSkin, DeerSkin, FoxSkin, JaguarSkin, WolfSkin, BloodVial, BigBloodVial, PistolAmmo, ShotgunAmmo, RifleAmmo, GunPart1, GunPart2, GunPart3, GunPart4, WHISKY
}
