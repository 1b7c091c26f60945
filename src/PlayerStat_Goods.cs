/// <summary>
/// One goods row. GM parses goods_id as an int key and strips end characters from goods_price and
/// item_list.
/// </summary>
public class PlayerStat_Goods {
	public string goods_id = string.Empty;
	public string goods_price = string.Empty;
	public string goods_special = string.Empty;
	public string item_list = string.Empty;
	public string goods_sale = string.Empty;
}
