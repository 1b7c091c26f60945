/// <summary>
/// One row of the player tables. GM sorts each row by name, and its special rows reuse Currency,
/// Price and Otherdata for their own values.
/// </summary>
public class PlayerStat
{
    public int id;
    public string name=string.Empty ;
    public int level;
    public int Functionvalue;
    public string Currency=string.Empty ;
    public string Unlock=string.Empty ;
    public int Price;
    public int Strengthen;
    public int Gold;
    public int Zuanshi;
    public string Grade = string.Empty;
    public int Otherdata;
}
