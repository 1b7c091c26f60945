/*
 * Lists rewards or notices under the "Grid" object, taking their data from
 * LevelSelectUIController's static arrays and choosing which list to build by buttonlistSect. The
 * rebuild happens in Update while refreshstart is true: old items are destroyed, new ones are
 * built, and the flag is cleared. Update also fades the scrollbar when it is idle and shows it in
 * full while it moves or is pressed.
 */
using UnityEngine;

public class UIgonggaoManager : UIDialogBox
{
	public static UIgonggaoManager intance;
	public GameObject ItemObj;
	public UIScrollBar sbarFram;
	public UISprite sbarkuang;
	public UISprite sbar;
	private Color sbarframc;
	private Color sbarc;
	private float sbarvalue;
	private float sbarsale;
	private float sbarvalue1;
	private float sbarsale1;
	private Transform parentT;
	public bool refreshstart=true;
	/// <summary>
	/// The default value, with its leading space, matches neither case label, so the default branch
	/// runs and spaces items 200 apart instead of 170.
	/// </summary>
	public string buttonlistSect=" Gonggao";
	
	
	void Start ()
	{
		intance=this;
		sbarc=sbar.color;
		sbarframc=sbarkuang.color;
		// Grid is found by name once, so the first active object called "Grid" becomes the parent
		// of every item.
		parentT=GameObject.Find("Grid").transform;
	}
	void updateSelectlist()
	{
		
		switch(buttonlistSect)
		{
		case "Jiangli":
			sbarFram.value=0;
			// The count comes from PlayerPrefs, so each Jiangli array must hold at least that many
			// entries.
			for(int i=0;i<PlayerPrefs.GetInt("Jiangli_size");i++)
			{
				
				GameObject tempchild=(GameObject)(Instantiate(ItemObj));
				tempchild.transform.parent=parentT;
				// UIbutton_xinxisc switches on this name when the item is tapped.
				tempchild.transform.name="DragDropItem";
				tempchild.transform.localScale=new Vector3(1, 1, 1);
				// Items stack downward, so i = 2 sits at y = -340.
				tempchild.transform.localPosition=new Vector3(0,170*(-(float)i),0);
				
				System.DateTime start=new System.DateTime(1970,1,1);
				System.TimeSpan stop=System.DateTime.UtcNow-start;
				// Seconds since 1970 in UTC, as the item time is; subtracting the item time gives
				// its age.
				long stoptp=(long)(stop.Seconds+stop.Minutes*60+stop.Hours*3600+stop.Days*86400);
				// The reward case passes its index i as the last argument, while the notice cases
				// pass -1.
				tempchild.GetComponent<GonggaoItemset>().SetUp("buttonGreen",LevelSelectUIController.jianglititle[i],LevelSelectUIController.jianglicontent[i],stoptp-LevelSelectUIController.jianglitime[i],LevelSelectUIController.jiangliid[i],true,LevelSelectUIController.jianglicoins[i],LevelSelectUIController.jianglicrystals[i],LevelSelectUIController.jiangliarena_scores[i],LevelSelectUIController.jiangliitem_id[i],i);
				
			}
			break;
		case "Gonggao":
			sbarFram.value=0;
			for(int i=0;i<PlayerPrefs.GetInt("Gonggao_size");i++)
			{
				
				GameObject tempchild=(GameObject)(Instantiate(ItemObj));
				tempchild.transform.parent=parentT;
				tempchild.transform.name="DragDropItem";
				tempchild.transform.localScale=new Vector3(1, 1, 1);
				tempchild.transform.localPosition=new Vector3(0,170*(-(float)i),0);
				
				System.DateTime start=new System.DateTime(1970,1,1);
				System.TimeSpan stop=System.DateTime.UtcNow-start;
				long stoptp=(long)(stop.Seconds+stop.Minutes*60+stop.Hours*3600+stop.Days*86400);
				
				tempchild.GetComponent<GonggaoItemset>().SetUp(string.Empty,LevelSelectUIController.gonggaotitle[i],LevelSelectUIController.gonggaocontent[i],stoptp-LevelSelectUIController.gonggaotime[i],LevelSelectUIController.gonggaoid[i],false,0,0,0,0,-1);
				
			}
			break;
		default:
			for(int i=0;i<PlayerPrefs.GetInt("Gonggao_size");i++)
			{
				
				GameObject tempchild=(GameObject)(Instantiate(ItemObj));
				tempchild.transform.parent=parentT;
				tempchild.transform.name="DragDropItem";
				tempchild.transform.localScale=new Vector3(1, 1, 1);
				tempchild.transform.localPosition=new Vector3(0,200*(-(float)i),0);
				
				System.DateTime start=new System.DateTime(1970,1,1);
				System.TimeSpan stop=System.DateTime.UtcNow-start;
				long stoptp=(long)(stop.Seconds+stop.Minutes*60+stop.Hours*3600+stop.Days*86400);
				
				tempchild.GetComponent<GonggaoItemset>().SetUp(string.Empty,LevelSelectUIController.gonggaotitle[i],LevelSelectUIController.gonggaocontent[i],stoptp-LevelSelectUIController.gonggaotime[i],LevelSelectUIController.gonggaoid[i],false,0,0,0,0,-1);
			}
			break;
		}
	}
	void setupSelectlist()
	{
		// Destroy takes effect at the end of the frame, so childCount does not shrink during this
		// loop and every old child is reached.
		for(int i=0;i<parentT.transform.childCount;i++)
		{
			Destroy(parentT.transform.GetChild(i).gameObject);
		}
	}
	void Update ()
	{
		sbarvalue=sbarFram.value;
		sbarsale=sbarFram.barSize;
		// The bar stays fully visible when its value or size changed since last frame, or while
		// the mouse is held inside x 187–950 and y 61–508.
		if(sbarvalue!=sbarvalue1||sbarsale!=sbarsale1||(Input.GetMouseButton(0)&&Input.mousePosition.x>187&&Input.mousePosition.x<950&&Input.mousePosition.y>61&&Input.mousePosition.y<508))
		{
			sbarkuang.color=new Color(sbarframc.r,sbarframc.g,sbarframc.b,sbarframc.a);
			sbar.color=new Color(sbarc.r,sbarc.g,sbarc.b,sbarc.a);
		}
		else
		{
			// When idle, the frame fades to 10% of its alpha and the bar to 20%.
			sbarkuang.color=new Color(sbarframc.r,sbarframc.g,sbarframc.b,sbarframc.a*0.1f);
			sbar.color=new Color(sbarc.r,sbarc.g,sbarc.b,sbarc.a*0.2f);
		}
		// These copies are compared against the next frame's values.
		sbarvalue1=sbarFram.value;
		sbarsale1=sbarFram.barSize;
		
		// Setting refreshstart back to true rebuilds the list on the next frame.
		if(refreshstart)
		{
			setupSelectlist();
			updateSelectlist();
			refreshstart=false;
		}
	}
}
