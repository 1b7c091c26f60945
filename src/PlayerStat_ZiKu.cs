/// <summary>
/// One ziku row; GM reads only Functionvalue, in row order, into zikuList.
/// </summary>
public class PlayerStat_ZiKu
{
    public int level;
    public uint Functionvalue;
}
