/// <summary>
/// 枪械表的一行: the ID is gun * 11 + level
/// </summary>
public class GunOriData {
    public int ID;
    public string name;
}
