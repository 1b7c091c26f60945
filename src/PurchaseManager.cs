/*
 * Holds the store's SKU table and sends purchase requests to Android billing. Awake copies the
 * inspector-filled skus array into two dictionaries keyed by SKUType. Start overwrites the note
 * amounts of the eight note SKUs from GM.intance.goodsKey, and ConfigChanged, subscribed in Awake,
 * layers config amounts, sales, end dates and prices on top, using each current value as the
 * fallback. PurchaseSKU matches an SKU's note amount against goodsKey entries and starts either an
 * activity call or an AndroidAPP call.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class PurchaseManager : Singleton<PurchaseManager>
{

	public enum SKUType
    {
        FacebookOffer = 0,
        TwitterOffer = 1,
        GooglePlusOffer = 2,
        NoteSku1 = 3,
        NoteSku2 = 4,
        NoteSku3 = 5,
        NoteSku4 = 6,
		NoteSku5 = 7,
		NoteSku6 = 8,
		NoteSku7 = 9,
		NoteSku8 = 10,
        SpecialOfferUnlock = 11,
        BookUnlock = 12,
        SpecialOfferUnlockAlt = 13,
        BookUnlockAlt = 14,
        Invalid = 99
	};

	[Serializable]
	public class SKU {
		public SKUType skuType;
		public string identifier;
		public int notesAwarded;
		public int percentOff;
		public int endDate; // unix time-stamp, 0 for no end date
		public int costInUSD;
	}
	
	public SKU[] skus;
	/// <summary>
	/// Used by every query except GetPurchased. Its values are references to the same SKU objects
	/// held in skus, so writes through it change the array's items too.
	/// </summary>
	private Dictionary<SKUType, SKU> skuLookup = new Dictionary<SKUType, SKU>();
    // skuLookup may be remapped to the alternate unlock SKUs by configuration. rawSkuLookup keeps the
    // original entries so that ownership of every SKU can still be checked.
    private Dictionary<SKUType, SKU> rawSkuLookup = new Dictionary<SKUType, SKU>();
    private AndroidJavaObject activity_;
	
	/// <summary>
	/// Returns 0 rather than throwing when the SKU is absent from the table.
	/// </summary>
	public int GetAwardAmount(PurchaseManager.SKUType sku)
	{
		int ret = 0;
		if (skuLookup.ContainsKey(sku))
			ret = skuLookup[sku].notesAwarded;
		return ret;
	}
	
	public bool GetOnSale(PurchaseManager.SKUType sku)
	{
		// On sale when percentOff is positive and endDate is either 0 or still ahead of the
		// current epoch time. Example: percentOff 25 with endDate 0 is on sale; percentOff 25 with
		// an endDate already passed is not. Like GetPercentOff and GetPurchasableItem, this throws
		// KeyNotFoundException for an SKU missing from skuLookup.
		return skuLookup[sku].percentOff > 0 && (skuLookup[sku].endDate > Utils.TimeSinceEpoch() || skuLookup[sku].endDate == 0);	
	}
	
	public int GetPercentOff(PurchaseManager.SKUType sku)
	{
		return skuLookup[sku].percentOff;	
	}
	
	public PurchasableItem GetPurchasableItem(PurchaseManager.SKUType sku)
	{
		// After a testing remap in ConfigChanged, this passes the alternate SKU's identifier.
		return Singleton<BillingManager>.Instance.GetPurchaseItem(skuLookup[sku].identifier);
	}

    public void PurchaseSKU(PurchaseManager.SKUType sku, Action<int> notesAwardedCallback)
    {//调用购买
        // Missing SKUs and the three social offers land in the empty branch, so nothing is bought
        // for them.
        if (skuLookup.ContainsKey(sku) == false || skuLookup[sku].skuType == SKUType.FacebookOffer || skuLookup[sku].skuType == SKUType.TwitterOffer || skuLookup[sku].skuType == SKUType.GooglePlusOffer)
        {

        }
        else
        {
            string shangping_id = skuLookup[sku].identifier;
            // Every goodsKey entry whose item_list has a second comma field equal to the note
            // amount as text counts as a match, and each match issues its own purchase call.
            // Example: notesAwarded 100 matches an item_list of "a,100" but not "a,0100".
            foreach (var VARIABLE in GM.intance.goodsKey)
            {
                if (VARIABLE.Value.item_list.Split(',')[1]==skuLookup[sku].notesAwarded.ToString())
                {
                    Debug.Log("             .............................. id              :" + VARIABLE.Key);
                    Debug.Log("             ..............................  count             :" + skuLookup[sku].notesAwarded);
                    // Keys above 4 call MainBuy on the current Unity Android activity, passing the
                    // key, Register's product id, the fourth comma field of goods_price parsed as
                    // an int, and the note amount parsed from item_list.
                    if (VARIABLE.Key>4)
                    {
                        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        activity_ = jc.GetStatic<AndroidJavaObject>("currentActivity");
                        activity_.Call("MainBuy", VARIABLE.Key, Register.intance.Getproductid(), int.Parse(GM.intance.goodsKey[VARIABLE.Key].goods_price.Split(',')[3]), int.Parse(GM.intance.goodsKey[VARIABLE.Key].item_list.Split(',')[1]));
                    }
                    else
                    {
                        // Keys of 4 or below choose the AndroidAPP call by note amount; any amount
                        // other than 10, 100, 250 or 500 starts no purchase.
                        if (skuLookup[sku].notesAwarded == 10)
                        {
                            AndroidAPP.intance.BuyThings_new(4, 1, 3, true);
                        }
                        else if (skuLookup[sku].notesAwarded == 100)
                        {
                            AndroidAPP.intance.BuyThings_new(5, 1, 6, true);
                        }
                        else if (skuLookup[sku].notesAwarded == 250)
                        {
                            AndroidAPP.intance.BuyThings_new(6, 1, 10, true);
                        }
                        else if (skuLookup[sku].notesAwarded == 500)
                        {
                            AndroidAPP.intance.BuyThings_new(9, 1, 15, true);
                        }
                    }
                }
            }
        }
    }
	
	public bool GetPurchased(PurchaseManager.SKUType sku)
	{
        // Reads rawSkuLookup, so ownership is checked against each SKU's own identifier even after
        // skuLookup is remapped; throws for an SKU absent from skus.
        return Singleton<BillingManager>.Instance.HasPurchased(rawSkuLookup[sku].identifier);
	}

    /// <summary>
    /// Unity runs this after Awake, so the note SKUs are already in skuLookup, and each must be
    /// present or the indexer throws. Goods keys 1 to 8 map in order to NoteSku1 to NoteSku8, and
    /// each item_list's second comma field must parse as an int. Example: an item_list of "x,250"
    /// sets 250 notes.
    /// </summary>
    void Start()
    {
        skuLookup[SKUType.NoteSku1].notesAwarded = int.Parse(GM.intance.goodsKey[1].item_list.Split(',')[1]);
        skuLookup[SKUType.NoteSku2].notesAwarded = int.Parse(GM.intance.goodsKey[2].item_list.Split(',')[1]);
        skuLookup[SKUType.NoteSku3].notesAwarded = int.Parse(GM.intance.goodsKey[3].item_list.Split(',')[1]);
        skuLookup[SKUType.NoteSku4].notesAwarded = int.Parse(GM.intance.goodsKey[4].item_list.Split(',')[1]);
        skuLookup[SKUType.NoteSku5].notesAwarded = int.Parse(GM.intance.goodsKey[5].item_list.Split(',')[1]);
        skuLookup[SKUType.NoteSku6].notesAwarded = int.Parse(GM.intance.goodsKey[6].item_list.Split(',')[1]);
        skuLookup[SKUType.NoteSku7].notesAwarded = int.Parse(GM.intance.goodsKey[7].item_list.Split(',')[1]);
        skuLookup[SKUType.NoteSku8].notesAwarded = int.Parse(GM.intance.goodsKey[8].item_list.Split(',')[1]);
    }

    void Awake()
    {
        // Both lookups get the same objects; if two entries share a skuType, the later one wins.
        for (int i = 0; i < skus.Length; i++)
        {
            skuLookup[skus[i].skuType] = skus[i];
            rawSkuLookup[skus[i].skuType] = skus[i];
        }

        Singleton<ConfigManager>.Instance.ConfigChangedEvent += ConfigChanged;
    }

    /// <summary>
    /// Each key read passes the current field as its default, so a key missing from config leaves
    /// the value unchanged. Only NoteSku1 to NoteSku4 get config amounts, sales and prices;
    /// NoteSku5 to NoteSku8 keep their inspector or Start values.
    /// </summary>
    void ConfigChanged()
    {
        skuLookup[SKUType.NoteSku1].notesAwarded = Singleton<ConfigManager>.Instance.GetValue("amounts.notes.sku1", skuLookup[SKUType.NoteSku1].notesAwarded);
        skuLookup[SKUType.NoteSku2].notesAwarded = Singleton<ConfigManager>.Instance.GetValue("amounts.notes.sku2", skuLookup[SKUType.NoteSku2].notesAwarded);
        skuLookup[SKUType.NoteSku3].notesAwarded = Singleton<ConfigManager>.Instance.GetValue("amounts.notes.sku3", skuLookup[SKUType.NoteSku3].notesAwarded);
        skuLookup[SKUType.NoteSku4].notesAwarded = Singleton<ConfigManager>.Instance.GetValue("amounts.notes.sku4", skuLookup[SKUType.NoteSku4].notesAwarded);
        skuLookup[SKUType.TwitterOffer].notesAwarded = Singleton<ConfigManager>.Instance.GetValue("amounts.notes.twitterOffer", skuLookup[SKUType.TwitterOffer].notesAwarded);
        skuLookup[SKUType.FacebookOffer].notesAwarded = Singleton<ConfigManager>.Instance.GetValue("amounts.notes.facebookOffer", skuLookup[SKUType.FacebookOffer].notesAwarded);
        skuLookup[SKUType.GooglePlusOffer].notesAwarded = Singleton<ConfigManager>.Instance.GetValue("amounts.notes.googlePlusOffer", skuLookup[SKUType.GooglePlusOffer].notesAwarded);

        // These feed GetOnSale; a percentOff of 0 means no sale, whatever the end date.
        skuLookup[SKUType.NoteSku1].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku1.percentOff", skuLookup[SKUType.NoteSku1].percentOff);
        skuLookup[SKUType.NoteSku2].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku2.percentOff", skuLookup[SKUType.NoteSku2].percentOff);
        skuLookup[SKUType.NoteSku3].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku3.percentOff", skuLookup[SKUType.NoteSku3].percentOff);
        skuLookup[SKUType.NoteSku4].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku4.percentOff", skuLookup[SKUType.NoteSku4].percentOff);
        
        skuLookup[SKUType.NoteSku1].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku1.endDate", skuLookup[SKUType.NoteSku1].endDate);
        skuLookup[SKUType.NoteSku2].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku2.endDate", skuLookup[SKUType.NoteSku2].endDate);
        skuLookup[SKUType.NoteSku3].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku3.endDate", skuLookup[SKUType.NoteSku3].endDate);
        skuLookup[SKUType.NoteSku4].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.sku4.endDate", skuLookup[SKUType.NoteSku4].endDate);

        skuLookup[SKUType.SpecialOfferUnlock].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.specialOfferUnlock.percentOff", skuLookup[SKUType.SpecialOfferUnlock].percentOff);
        skuLookup[SKUType.BookUnlock].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.bookUnlock.percentOff", skuLookup[SKUType.BookUnlock].percentOff);
        skuLookup[SKUType.SpecialOfferUnlock].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.specialOfferUnlock.endDate", skuLookup[SKUType.SpecialOfferUnlock].endDate);
        skuLookup[SKUType.BookUnlock].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.bookUnlock.endDate", skuLookup[SKUType.BookUnlock].endDate);

        skuLookup[SKUType.SpecialOfferUnlockAlt].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.specialOfferUnlockAlt.percentOff", skuLookup[SKUType.SpecialOfferUnlockAlt].percentOff);
        skuLookup[SKUType.BookUnlockAlt].percentOff = Singleton<ConfigManager>.Instance.GetValue("sales.notes.bookUnlockAlt.percentOff", skuLookup[SKUType.BookUnlockAlt].percentOff);
        skuLookup[SKUType.SpecialOfferUnlockAlt].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.specialOfferUnlockAlt.endDate", skuLookup[SKUType.SpecialOfferUnlockAlt].endDate);
        skuLookup[SKUType.BookUnlockAlt].endDate = Singleton<ConfigManager>.Instance.GetValue("sales.notes.bookUnlockAlt.endDate", skuLookup[SKUType.BookUnlockAlt].endDate);

        skuLookup[SKUType.NoteSku1].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.sku1", skuLookup[SKUType.NoteSku1].costInUSD);
        skuLookup[SKUType.NoteSku2].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.sku2", skuLookup[SKUType.NoteSku2].costInUSD);
        skuLookup[SKUType.NoteSku3].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.sku3", skuLookup[SKUType.NoteSku3].costInUSD);
        skuLookup[SKUType.NoteSku4].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.sku4", skuLookup[SKUType.NoteSku4].costInUSD);
        
        skuLookup[SKUType.SpecialOfferUnlock].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.specialOfferUnlock", skuLookup[SKUType.SpecialOfferUnlock].costInUSD);
        skuLookup[SKUType.BookUnlock].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.bookUnlock", skuLookup[SKUType.BookUnlock].costInUSD);

        skuLookup[SKUType.SpecialOfferUnlockAlt].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.specialOfferUnlockAlt", skuLookup[SKUType.SpecialOfferUnlockAlt].costInUSD);
        skuLookup[SKUType.BookUnlockAlt].costInUSD = Singleton<ConfigManager>.Instance.GetValue("prices.bookUnlockAlt", skuLookup[SKUType.BookUnlockAlt].costInUSD);
        
        // The remap points the BookUnlock key at the BookUnlockAlt object itself, so amount, sale,
        // price and purchase queries see the alternate entry while GetPurchased still checks the
        // original through rawSkuLookup. On a later config event, writes made through the
        // BookUnlock key land on that shared alternate object.
        bool useSKUAltBook = Singleton<ConfigManager>.Instance.GetValue("testing.useAltUnlockSKU", false);
        if (useSKUAltBook)
            skuLookup[SKUType.BookUnlock] = skuLookup[SKUType.BookUnlockAlt];

        // Same remap for the special offer, with the same shared-object effect.
        bool useSKUAltSpecialOffer = Singleton<ConfigManager>.Instance.GetValue("testing.useAltSpecialOfferSKU", false);
        if (useSKUAltSpecialOffer)
            skuLookup[SKUType.SpecialOfferUnlock] = skuLookup[SKUType.SpecialOfferUnlockAlt];


    }


}
