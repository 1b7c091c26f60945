/*
 * Loads the game's data tables once at startup and turns them into keyed lookups that other
 * scripts reach through the static intance. Awake calls Awake_GM outside the loadassets scene.
 * Awake_GM reads the four table arrays through ReadFileTool, then Start_GM walks them and sorts
 * the player rows by name into item, reward, tour index and price tables. Every lookup is filled
 * with Dictionary.Add, so loading a second time without Changeprice clearing them first throws on
 * duplicate keys. randomFunindex and the two Get methods read the tables afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
public class GM : MonoBehaviour {
	private const string addressPlayercut = "data/playerscut";
	private const string addressPlayer = "data/players1";
    private const string addressZiKu = "Data/ziku";
	private const string addressCommSetting = "Data/CommLevelSetting";
	private const string addressGoods = "Data/Goods";
	/// <summary>
	/// Static, so the loaded rows outlive this component. Awake_GM fills it from one of two table
	/// paths.
	/// </summary>
	public static PlayerStat[] players;
	public static PlayerStat_ZiKu[] ziku;
	public static PlayerStat_CommLevelSetting[] commlevelsetting;
	public static PlayerStat_Goods[] goods;
	public static GM intance;
	/// <summary>
	/// Keyed by item name followed by its level, so name "bomb" at level 3 gives "bomb3". Names
	/// ending in digits can meet: "a1" at level 2 and "a" at level 12 both give "a12", and the
	/// second Add throws.
	/// </summary>
	public Dictionary<string,LevelAtt >ItemKey = new Dictionary<string, LevelAtt> ();
	public Dictionary<int, ItemgetLevel> ItemGetKey = new Dictionary<int, ItemgetLevel>();
	public Dictionary<string,int> StrenYes = new Dictionary<string, int>();
	public Dictionary<string,int> ItemsID= new Dictionary<string, int>();
	public Dictionary<string,int> ItemsNameID = new Dictionary<string, int>();
	
	public Dictionary<int,TourIndex> TourindexKey0=new Dictionary<int, TourIndex>();
	public Dictionary<int,TourIndex> TourindexKey = new Dictionary<int, TourIndex>();
	public Dictionary<int,TourIndex> TourindexKey1=new Dictionary<int, TourIndex>();	
	public Dictionary<int,TourIndex> TourindexKey2=new Dictionary<int, TourIndex>();
	/// <summary>
	/// Start_GM overwrites these for every record row. Rewardcount ends as the last record level at
	/// or below 100, and RewardcountDay as the last one above 100. Each keeps its initial value
	/// when no such row exists.
	/// </summary>
	public int Rewardcount = 0;
	public int RewardcountDay = 100;
	/// <summary>
	/// Each of these counts ends as the level of the last row read for its table, not as a number
	/// of rows.
	/// </summary>
	public int tourindexlvcount;
	public int tourindexlvcount1;
	public int tourindexlvcount2;
	public int Fuhuocount;
	public int tilihuifucount;
	public List<string> itemName = new List<string>();
	public List<uint> zikuList = new List<uint>();
	public Dictionary<int,int> TourindexList =new Dictionary<int, int>();
	public Dictionary<int, Reward >rewarddiction = new Dictionary<int, Reward> ();
	public Dictionary<int, Reward >reward_tourRank = new Dictionary<int, Reward> ();
	public Dictionary<int,Tourtcurrent> tourcoinKey = new Dictionary<int, Tourtcurrent>();
	public Dictionary<int,int > TourFuhuo = new Dictionary<int, int>();
	public Dictionary<int, int> TourComKey = new Dictionary<int, int>();

	public Dictionary<int, Tourtcurrent> tilihuifuKey_pve = new Dictionary<int, Tourtcurrent>();
	public int tilihuifucount_pve;
	public Dictionary<int, Tourtcurrent> guanqiaKey_pve = new Dictionary<int, Tourtcurrent>();
	public int guanqiacount_pve;
	public Dictionary<int, Tourtcurrent> dailysignKey = new Dictionary<int, Tourtcurrent>();
	public int ItemId;
	/// <summary>
	/// Counts commlevelsetting rows. At zero the row goes to commlvsetKey; every later row goes to
	/// commlvsetKey_pvp under keys 1, 2, and so on. Changeprice does not reset it.
	/// </summary>
	private int commlvsetkeyID;
	public Dictionary<int, goods_Parameters> goodsKey = new Dictionary<int, goods_Parameters>();
	public Dictionary<int, commlvset_Parameters> commlvsetKey = new Dictionary<int, commlvset_Parameters>();
	public Dictionary<int, commlvset_Parameters_pvp> commlvsetKey_pvp = new Dictionary<int, commlvset_Parameters_pvp>();
	public Dictionary<string, string> ItemGradeKey = new Dictionary<string, string>();
	public struct LevelAtt
	{
		public int fnctionvalue;
		public string  currency;
		public int price;
	}
	public struct Reward
	{
		public string descriptid;
		public int jifen;
		public int gold;
		public int zuanshi;
		public string locks;
		public int otherdata;
	}
	public struct TourIndex
	{
		public string indexStr;
		public int groupends;
	}
	public struct ItemgetLevel
	{
		public int Level;
		public string Name;
		public int Stren;
	}
	public struct Tourtcurrent
	{
		public int Price;
		public int otherData;
		public string Current;
	}
	public struct goods_Parameters
	{
		public string goods_special;
		public string item_list;
		public string goods_sale;
		public string goods_price;
	}
	public struct commlvset_Parameters
	{
		public string level_recover_max;
		public string strlength_accept_max;
		public string strlength_max;
		public string strlength_recover_count_max;
		public string strlength_recover_max;
		public string strlength_recover_speed;
	}
	public struct commlvset_Parameters_pvp
	{
		public string arena_rank_reset_time;
		public string arena_reward_mail_expired_time;
		public string strlength_accept_max;
		public string strlength_level_id;
		public string strlength_max;
		public string strlength_recover_count_max;
		public string strlength_recover_max;
		public string strlength_recover_speed;
		public string strlength_reward;
	}
	public static WWW enwww;
    /// <summary>
    /// The instance is set first so Awake_GM and other scripts can reach it. isFirst is cleared
    /// only here, so later GM instances find it false and skip reloading.
    /// </summary>
    void Awake(){
		intance = this;
		if (Application.loadedLevelName != "loadassets")
		{
			Awake_GM ();
			isFirst = false;
		}
	}
	/// <summary>
	/// Empties the lookup dictionaries and zikuList so Start_GM can refill them without
	/// duplicate-key errors. itemName, TourindexKey0, TourindexList and commlvsetkeyID are left as
	/// they are.
	/// </summary>
	public void Changeprice(){
		zikuList.Clear ();
		commlvsetKey.Clear ();
		commlvsetKey_pvp.Clear ();
		goodsKey.Clear ();
		ItemGetKey.Clear ();
		ItemsID.Clear ();
		ItemKey.Clear ();
		ItemsNameID.Clear ();
		ItemGradeKey.Clear ();
		StrenYes.Clear ();
		rewarddiction.Clear ();
		TourindexKey.Clear ();
		TourindexKey1.Clear ();
		TourindexKey2.Clear ();
		tourcoinKey.Clear ();
		TourFuhuo.Clear ();
		TourComKey.Clear ();
		tilihuifuKey_pve.Clear ();
		guanqiaKey_pve.Clear ();
		reward_tourRank.Clear ();
		dailysignKey.Clear ();
	}
	public static bool isFirst = true;
    public void Awake_GM()
    {
		if(isFirst)
		{
			// A GetotherData value of 2 for isbuy_zhouka selects the playerscut table; any other
			// value selects players1.
			players = InventoryManager.Instance.GetotherData ("isbuy_zhouka") == 2 ? ReadFileTool.AddressToClasses<PlayerStat>(addressPlayercut) : ReadFileTool.AddressToClasses<PlayerStat>(addressPlayer);
			ziku = ReadFileTool.AddressToClasses_ZiKu<PlayerStat_ZiKu>(addressZiKu);
			commlevelsetting = ReadFileTool.AddressToClasses_CommSetting<PlayerStat_CommLevelSetting>(addressCommSetting);
			goods = ReadFileTool.AddressToClasses_Goods<PlayerStat_Goods>(addressGoods);
			Start_GM();
		}
    }
	/// <summary>
	/// Maps a one-letter currency code to a number: "z" gives 1, "j" gives 2 and "g" gives 3.
	/// Anything else, null included, gives 0.
	/// </summary>
	public int ReturnCurrentID(string current)
	{
		int returnCurrent =0;
		if(current == "g"){
			returnCurrent = 3;
		}else if(current=="z"){
			returnCurrent =1;
		}else if(current=="j"){
			returnCurrent = 2;
		}
		return returnCurrent;
	}
	//返回3个对应关卡对应int值
	public void randomFunindex(Dictionary<int ,TourIndex>TourindexKey ){
		// With ints, Random.Range excludes its upper bound, so i runs from 1 to tourindexlvcount.
		// That bound comes from the Tourmentlevelindex rows whichever dictionary is passed in. A
		// key missing from that dictionary throws KeyNotFoundException.
		int i = Random.Range (1, tourindexlvcount+1);
		string[] indexcurrent =TourindexKey[i].indexStr.Split(',');
		// The chosen indexStr is split on commas into TourindexList, keyed from 0: "4,9,15" gives
		// {0:4, 1:9, 2:15}. int.Parse throws on any piece that is not a number.
		TourindexList.Clear ();
		for(int j=0;j<indexcurrent.Length;j++){
			TourindexList.Add(j, int.Parse (indexcurrent[j]));
		}
	}
	/// <summary>
	/// Needs the four arrays already loaded. It copies the ziku values into zikuList in table
	/// order, then splits commlevelsetting, goods and players into the lookup tables.
	/// </summary>
	void Start_GM(){
		foreach(var item in ziku)
        {            
			zikuList.Add (item.Functionvalue);
        }
		foreach(var item in commlevelsetting)
		{
			if(commlvsetkeyID==0)
			{
				commlvset_Parameters commlvsetPT = new commlvset_Parameters ();
				commlvsetPT.level_recover_max = item.level_recover_max;
				commlvsetPT.strlength_accept_max = item.strlength_accept_max;
				commlvsetPT.strlength_max = item.strlength_max;
				commlvsetPT.strlength_recover_count_max = item.strlength_recover_count_max;
				commlvsetPT.strlength_recover_max = item.strlength_recover_max;
				commlvsetPT.strlength_recover_speed = item.strlength_recover_speed;
				commlvsetKey.Add (commlvsetkeyID, commlvsetPT);
				commlvsetkeyID++;
			}
			else
			{
				// Only arena_rank_reset_time and strlength_recover_speed are copied, so the other
				// fields of the pvp entry stay null.
				commlvset_Parameters_pvp commlvsetPTpvp = new commlvset_Parameters_pvp ();
				commlvsetPTpvp.arena_rank_reset_time = item.arena_rank_reset_time;
				commlvsetPTpvp.strlength_recover_speed = item.strlength_recover_speed;
				commlvsetKey_pvp.Add (commlvsetkeyID, commlvsetPTpvp);
				commlvsetkeyID++;
			}
        }
		foreach(var item in goods)
		{
			goods_Parameters goodsPT = new goods_Parameters ();
			// Drops the first and last character of goods_price, so "[120]" becomes "120". A
			// string shorter than two characters makes Substring throw.
			goodsPT.goods_price = item.goods_price.Substring (1, item.goods_price.Length-2);
			goodsPT.goods_special = item.goods_special;
			// Drops two characters from each end of item_list, so "[[3,1]]" becomes "3,1". A
			// string shorter than four characters makes Substring throw.
			goodsPT.item_list = item.item_list.Substring (2,item.item_list.Length-4);
			goodsPT.goods_sale = item.goods_sale;

			// goods_id must parse as an int and be unique, or Parse or Add throws.
			goodsKey.Add (System.Int32.Parse (item.goods_id), goodsPT);
		}
		foreach(var item in players)
        {			
            if (item.name != "record" && item.name != "Tourmentlevelindex" && item.name != "Tilihuifu" && item.name != "Fuhuotour" && item.name != "CompleteReward" && item.name != "Tilihuifu_PVE" && item.name != "Guanqia_PVE" && item.name!="Reward_PVP" && item.name!="dailysign"&& item.name!="Tourmentlevelindexa" && item.name!="Tourmentlevelindexb")
            {
				// ItemId ends as the id of the last item row read.
				ItemId = item.id;
				itemName.Add(item.name);

                LevelAtt levelatt = new LevelAtt();
               
                levelatt.fnctionvalue = item.Functionvalue;
                levelatt.currency = item.Currency;
                levelatt.price = item.Price;
               
                ItemKey.Add(item.name + item.level, levelatt);
                ItemgetLevel itemgetLevel=new ItemgetLevel();
                itemgetLevel.Level = item.level;
                itemgetLevel.Name = item.name;
                itemgetLevel.Stren = item.Strengthen;
                // Item ids must be unique across item rows, or Add throws.
                ItemGetKey.Add(ItemId, itemgetLevel);
                ItemsID.Add(item.name + item.level, ItemId);
                // Only the first row with a given name sets its id, grade and Strengthen value.
                // GetItemID therefore returns the id of that first row.
                if (!ItemsNameID.ContainsKey(item.name))
                {
                    ItemsNameID.Add(item.name, ItemId);
					ItemGradeKey.Add(item.name, item.Grade);
                }
				if(!StrenYes.ContainsKey(item.name)){
					StrenYes.Add(item.name,item.Strengthen);
				}
            }
			else if(item.name == "record"){
                Reward reward = new Reward();
				// In record rows, Currency holds descriptid, Price holds jifen and Unlock holds
				// locks.
				reward.descriptid = item.Currency;
				reward.gold = item.Gold;
                reward.jifen = item.Price;
				reward.locks =item.Unlock;
				reward.zuanshi = item.Zuanshi;
				reward.otherdata = item.Otherdata;
				rewarddiction.Add(item.level,reward);
				if(item.level <= 100){
					Rewardcount = item.level;
				}else{
					RewardcountDay = item.level;
				}
			}else if(item.name =="Tourmentlevelindex"){
				TourIndex tourIndex = new TourIndex();
				// Currency holds the comma-separated index list that randomFunindex splits later.
				tourIndex.indexStr = item.Currency;
				tourIndex.groupends = item.Otherdata;

				TourindexKey.Add(item.level,tourIndex);
				tourindexlvcount = item.level;
			}else if(item.name == "Tilihuifu"){
				Tourtcurrent tourcurrent = new Tourtcurrent();
				tourcurrent.Current = item.Currency;
				tourcurrent.Price = item.Price; 
				tourcurrent.otherData = item.Otherdata;
				tourcoinKey.Add(item.level,tourcurrent);
				tilihuifucount= item.level;
			}else if(item.name =="Fuhuotour"){
				TourFuhuo.Add(item.level,item.Price);
				Fuhuocount = 	item.level;
			}else if(item.name == "CompleteReward"){
				TourComKey.Add(item.level,item.Price);
			}else if(item.name == "Tourmentlevelindexa"){
				TourIndex tourIndex = new TourIndex();
				tourIndex.indexStr = item.Currency;
				tourIndex.groupends = item.Otherdata;
				
				TourindexKey1.Add(item.level,tourIndex);
				tourindexlvcount1 = item.level;
			}else if(item.name == "Tourmentlevelindexb"){
				TourIndex tourIndex = new TourIndex();
				tourIndex.indexStr = item.Currency;
				tourIndex.groupends = item.Otherdata;
				
				TourindexKey2.Add(item.level,tourIndex);
				tourindexlvcount2 = item.level;
			}else if(item.name == "Tilihuifu_PVE"){
				Tourtcurrent tourcurrent = new Tourtcurrent();
				tourcurrent.Current = item.Currency;
				tourcurrent.Price = item.Price; 
				tourcurrent.otherData = item.Otherdata;
				tilihuifuKey_pve.Add(item.level,tourcurrent);
				tilihuifucount_pve= item.level;
			}else if(item.name == "Guanqia_PVE"){
				Tourtcurrent tourcurrent = new Tourtcurrent();
				tourcurrent.Current = item.Currency;
				tourcurrent.Price = item.Price; 
				tourcurrent.otherData = item.Otherdata;
				guanqiaKey_pve.Add(item.level,tourcurrent);
				guanqiacount_pve= item.level;
			}else if(item.name =="Reward_PVP"){
				Reward reward = new Reward();
				// Reward_PVP rows leave descriptid and locks empty and read the same number
				// columns as record rows.
				reward.descriptid = string.Empty;
				reward.gold = item.Gold;
				reward.jifen = item.Price;
				reward.locks =string.Empty;
				reward.zuanshi = item.Zuanshi;
				reward.otherdata = item.Otherdata;
				reward_tourRank.Add(item.level,reward);
			}else if(item.name =="dailysign"){
				Tourtcurrent tourcurrent = new Tourtcurrent();
				tourcurrent.Current = item.Currency;
				tourcurrent.Price = item.Price; 
				tourcurrent.otherData = item.Otherdata;
				// Unlike the other Tourtcurrent tables, dailysign rows keep no count.
				dailysignKey.Add(item.level,tourcurrent);

			}
        }	
    }
	/// <summary>
	/// Returns 0 for a name that has no item row.
	/// </summary>
	public uint GetItemID(string strItem)
	{
        if (ItemsNameID.ContainsKey(strItem))
            return (uint)ItemsNameID[strItem];
        return 0;
    }

    /// <summary>
    /// Returns null for an id missing from ItemGetKey.
    /// </summary>
    public string GetItemName(uint item_id)
    {
        int tmpID = (int)item_id;
        if (ItemGetKey.ContainsKey(tmpID))
            return ItemGetKey[tmpID].Name;
        return null;
		
    }
}
