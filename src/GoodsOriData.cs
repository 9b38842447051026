/// <summary>
/// 物品表的一行: maxNum is how many of that goods the player can carry
/// </summary>
public class GoodsOriData {
    public int ID;
    public DropGoodsType dropGoodsType;
    public string name;
    public int maxNum;
}
