/// <summary>
/// 箱子表的一行: rows 0..3 are the wooden, bronze, silver and gold box
/// </summary>
public class BoxOriData {
    public int ID;
    public BoxType boxType;
    public string name;
}
