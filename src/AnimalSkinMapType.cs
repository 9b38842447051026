/// <summary>
/// 地图上提示的物品
/// </summary>
public enum AnimalSkinMapType {
    /// <summary>
    /// Null comes first, so each other member is one above its DropGoodsType namesake.
    /// </summary>
    Null, BearSkin, DeerSkin, FoxSkin, JaguarSkin, WolfSkin, BloodVial, BigBloodVial, PistolAmmo, ShotgunAmmo, RifleAmmo, GunPart1, GunPart2, GunPart3, GunPart4, WHISKY
}
