/// <summary>
/// 服装表的一行: suit is the suit the piece belongs to, -1 for none
/// </summary>
public class ClothesOriData {
    public int ID;
    public string name;
    public int hp;
    public int suit;
    public PropertyAddType specAddtype;
    public int spec_num;
    public int src_index;
}
