/// <summary>
/// 箱子掉落表的一行: one drop of a box at a drop level
/// </summary>
public class BoxDropOriData {
    public BoxType boxType;
    public BoxDropLevel dropLevel;
    public BoxDropType dropType;
    public int dropID;
    public int dropNum;
}
