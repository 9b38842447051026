/// <summary>
/// VIP每日奖励表的一行: item1_id is a goods ID
/// </summary>
public class VipDailyBonusOriData {
    public int ID;
    public int item1_id;
    public int item1_num;
}
