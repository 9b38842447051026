/// <summary>
/// Groups bonus stats (defence, health, damage percentages, speed, gold, free continues), each
/// starting at zero, and ClearAllData sets every one back to zero on the same instance.
/// </summary>
public class PropertyAdd {
    public float defence = 0f;          // 额外的防御力
    public int HpIncrease = 0;          //额外的血量 
    public float HeadshotDamageUp = 0f;   //额外的爆头伤害%
    public float KnifeDamageUp = 0f;    //额外的刀伤害%
    public float GunDamageUp_Human = 0f;    //额外的枪械(爆头除外)对人伤害%
    public float GunDamageUp_NonHuman = 0;    //额外的枪械(爆头除外)对非人物体伤害%
    public float MoveSpeedUp = 0;       //额外的移动速度
    public float GetMoreGold = 0;       //额外的金币奖励
    public float AllDamageUp = 0;     //额外的所有伤害%
    public int FreeContinueTimes = 0;  //免费续命时间

    /// <summary>
    /// Restores exactly the declared initial values, so a cleared object matches a new one; any
    /// field added to the class needs a matching reset here.
    /// </summary>
    public void ClearAllData()
    {
        defence = 0f;
        HpIncrease = 0;
        HeadshotDamageUp = 0f;
        KnifeDamageUp = 0f;
        GunDamageUp_Human = 0f;
        GunDamageUp_NonHuman = 0f;
        MoveSpeedUp = 0f;
        GetMoreGold = 0f;
        AllDamageUp = 0f;
        FreeContinueTimes = 0;
    }
}
