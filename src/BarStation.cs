/*
 * Draws the level progress bar. Start registers the singleton and refreshes the revive counter. It
 * then reads the station count from test.intance, forced to 3 for the GoingUp scene and 1 for
 * Molasses, and spaces that many markers evenly over a 200-unit span starting at x = -120. After
 * that it zeroes the shared counters. checkpointFun moves the head marker to the current
 * checkpoint and lights that station.
 */
using UnityEngine;

public class BarStation : MonoBehaviour {
	public Transform head;
    public GameObject station;
    float positionstationX;
    public static BarStation instance;
    public GameObject FHtipsobj;
	void Start () {
        instance = this;
        showHFcishu();
        if (Application.loadedLevelName == "GoingUp")
        {
            test.intance.levelstationcount = 3;
        }
        if (Application.loadedLevelName == "Molasses")
        {
            test.intance.levelstationcount = 1;
        }
		head.localPosition = new Vector3 (-120f, 12.7f, 0.0001324758f);
        // A count of 3 gives a spacing of 200 / 4 = 50, so the stations sit at -70, -20 and 30.
        positionstationX = 200f / (test.intance.levelstationcount + 1f);
        for (int i = 1; i <= test.intance.levelstationcount; i++)
        {
            GameObject cloneobj;
            cloneobj = Instantiate(station) as GameObject;
            cloneobj.transform.parent = transform;
            cloneobj.transform.localPosition = new Vector3(-120f + positionstationX * i, -15f, 4.530075f);
            cloneobj.transform.localScale = new Vector3(1f, 1f, 1f);
            cloneobj.name = "station" + i; 
        }
        // Reset so the next level starts with no stations and no checkpoint. positionstationX
        // keeps the spacing for checkpointFun.
        test.intance.levelstationcount = 0;
        test.intance.levelstationcheck = 0;
	}
	public void showHFcishu()
	{
        // The counter is hidden during a tournament. In friend-help mode the help count is
        // refilled to its cap and shown; otherwise the revive count is shown, such as X3.
        if (!Singleton<TournamentManager>.Instance.TournamentActive)
        {
            FHtipsobj.SetActive(true);
            if (test.intance.haoyouxiezhuT)
            {
                TimeManager.intance.Xiezhucishu = TimeManager.intance.XiezhucishuShangxian;
                FHtipsobj.GetComponent<UISprite>().spriteName = "UI_MainLayer_FriendsHelp";
                FHtipsobj.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "X" + TimeManager.intance.Xiezhucishu;
            }
            else
            {
                FHtipsobj.GetComponent<UISprite>().spriteName = "xueping";
                FHtipsobj.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "X" + TimeManager.intance.Fuhuocishu;
            }
        }
        else 
        {
            FHtipsobj.SetActive(false);
        }
	}
    public void checkpointFun()
    {
        head.localPosition = new Vector3(-120f + positionstationX * test.intance.levelstationcheck, 12.7f, 0.0001324758f);
        // Checkpoint 0 has no matching object because station names start at station1, so only the
        // head moves.
        if( GameObject.Find("station" + test.intance.levelstationcheck) != null )
            GameObject.Find("station" + test.intance.levelstationcheck).transform.FindChild("station1").gameObject.SetActive(true);

    }
}
