using UnityEngine;

public class TimeManager : MonoBehaviour
{
	public static TimeManager intance;
	public static int tilizhi;
	public static int tilizhi_PVE;
	public int tilishangxian;
	public int tilishangxian_PVE;
	public string tilizhiStr = string.Empty;
	public string tilizhishuStr = string.Empty;
	public int Fuhuocishu;
	public int FuhuocishuShangxian;
	public int Xiezhucishu;
	public int XiezhucishuShangxian;

	void Awake ()
	{
		intance = this;
	}
}
