using UnityEngine;
using System;
using ProtoBuf;
using com.elvodor.model;

public class Zhoukascript:UIDialogBox {
    public static Zhoukascript intance;
    AndroidJavaObject activity_;
    public GameObject goumaisoon;
    public GameObject lingqu;
	public UISprite wenzi;
	public UISprite button;
	public UILabel leftdays;
	public bool isfresh;
	// Use this for initialization
    void Start()
    {
        intance = this;
		
    }
	
    // Update is called once per frame
    void Update()
    {
		if(isfresh)
		{
			Freshpanle();isfresh=false;
		}
    }
	void Freshpanle()
	{
		if(Register.intance.GetZhoukabuy)
		{
			 int num_days=7-(int)(Math.Floor(DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalSeconds/86400) - Math.Floor(Singleton<InventoryManager>.Instance.GetotherData("buyzhouka_time")/86400d));
			lingqu.active=true;
			goumaisoon.active=false;		
			if(Singleton<InventoryManager>.Instance.GetotherData("zhouka_lingqu"+Math.Floor(DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalSeconds/86400).ToString())==1)
			{
				wenzi.spriteName="Getrevord";
				button.spriteName="button3";
			}
			else if(Singleton<InventoryManager>.Instance.GetotherData("zhouka_lingqu"+Math.Floor(DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalSeconds/86400).ToString())==2)
			{
				num_days--;
				wenzi.spriteName="Getedrevord";
				button.spriteName="button4";
			}
			leftdays.text="剩余天数："+num_days+"天";
		}else
		{
			leftdays.text=string.Empty;
			lingqu.active=false;
			goumaisoon.active=true;
		}
	}
	void OnEnable()
	{
		Register.intance.GetZhoukabuy=(int)DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalSeconds>(Math.Floor(Singleton<InventoryManager>.Instance.GetotherData("buyzhouka_time")/86400d)+7)*86400?false:true;
		Freshpanle();
	}
	public override void Accept (int value)
	{
		if(value==4)
		{
			#if UNITY_ANDROID && !UNITY_EDITOR
			AndroidAPP.intance.BuyThings_new(1, 1,6, false);
            #endif
                
       
		}else if(value==3)
		{      
            Singleton<InventoryManager>.Instance.Addcoin(3, 100000, "周卡");
			Singleton<InventoryManager>.Instance.SetotherData("zhouka_lingqu"+Math.Floor(DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalSeconds/86400).ToString() ,2);
            isfresh=true;
		    Singleton<UIManager>.Instance.ShowDialog (Localization.Localize ("weekcard_getsuccessful"), "AcceptButton", null, null, delegate(int selectedValue) {
				Singleton<UISoundPlayer>.Instance.PlayConfirm ();
			});
		}
	}
	public void zhoukabuy()
	{
		Singleton<InventoryManager>.Instance.SetotherData("buyzhouka_time",(int)DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalSeconds);
		for(int i=0;i<7;i++)
		{
			Singleton<InventoryManager>.Instance.SetotherData("zhouka_lingqu"+(Math.Floor(DateTime.Now.Subtract(DateTime.Parse("1970-1-1")).TotalSeconds/86400)+i).ToString() ,1);
		}
		Singleton<UIManager>.Instance.ShowDialog (Localization.Localize ("weekcard_buysuccessful"), "AcceptButton", null, null, delegate(int selectedValue) {
				Singleton<UISoundPlayer>.Instance.PlayConfirm ();
			});
		
		Register.intance.GetZhoukabuy=true;
		Singleton<InventoryManager>.Instance.SetotherData("isbuy_zhouka",2);
		
		
		Singleton<ItemDatabase>.Instance.Clear();
		Singleton<ItemDatabase>.Instance.Awake();
		GM.isFirst=true;
		GM.intance.Changeprice();
		GM.intance.Awake_GM();
		GM.isFirst=false;
		isfresh=true;
	}
}
