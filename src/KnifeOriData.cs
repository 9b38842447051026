/// <summary>
/// 刀表的一行
/// </summary>
public class KnifeOriData {
    public int ID;
    public string name;
}
