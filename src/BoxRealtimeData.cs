/// <summary>
/// 箱子的稍后领取奖励: one saved drop for each box type
/// </summary>
public class BoxRealtimeData {
    /// <summary>
    /// One group per BoxType, in its order; a new instance starts with every flag false, every drop
    /// type Null and every ID and number zero.
    /// </summary>
    public bool HasLaterRewardWooden;
    public BoxDropType boxDropTypeWooden;
    public int boxDropIDWooden;
    public int boxDropNumWooden;

    public bool HasLaterRewardBronze;
    public BoxDropType boxDropTypeBronze;
    public int boxDropIDBronze;
    public int boxDropNumBronze;

    public bool HasLaterRewardSilver;
    public BoxDropType boxDropTypeSilver;
    public int boxDropIDSilver;
    public int boxDropNumSilver;

    public bool HasLaterRewardGold;
    public BoxDropType boxDropTypeGold;
    public int boxDropIDGold;
    public int boxDropNumGold;
}
