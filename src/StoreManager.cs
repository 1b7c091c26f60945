/*
 * Runs the armory store screen: it builds store entries for eligible database items, tracks the
 * equipped item at each attach point, and handles buy and equip clicks. Start fills the per-slot
 * default items, spawns entries only when the store screen object exists, then loads equipped
 * items from the inventory into activeAttachments. Equip and BuyItem keep activeAttachments, the
 * inventory's equipped flags and the knight's worn items in step. When a worn item is clicked
 * again, Equip falls back to that slot's default item. Update polls free offers for earned coins
 * on a two-second timer.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreManager : Singleton<StoreManager>
{
    #region Serialized members

    public ScrollingPanel scrollingPanel;
    public GameObject armoryItem;
	public GameObject armoryItem1;

	public UILabel titleLabel;
    public UILabel descriptionLabel;
    public ArmoryBuyButton buyButton;
    public UILabel costLabel;
    public ArmoryEquipButton equipButton;
    public GameObject equippedObj;

    public AudioSet equipArmorSFX;
    public AudioSet equipWeaponSFX;

    public GameObject confirmationPrefab;
    public GameObject GetMoreNotesPrefab;
	public GameObject GetMorezuanshiPrefab;

	public GameObject m_UI_Armory_Screen;
    public UISprite GradeTexture;

    public string defaultHeadItem;
    public string defaultBodyItem;
    public string defaultSwordItem;
    public string defaultShieldItem;
    public ScrollingPanelArrow m_DownArrow;
	
	
	public FreeOffersManager freeOffersManager;
	
	
    #endregion

    #region Local members

    /// <summary>
    /// Equipped item per slot, indexed by the attach point cast to int; a null entry means nothing
    /// is recorded for that slot. The array has five entries, so every attach point stored here
    /// must cast to 0 through 4.
    /// </summary>
    private ItemDatabase.ItemInfo[] activeAttachments = new ItemDatabase.ItemInfo[5];
    /// <summary>
    /// Item to fall back to when a worn item is clicked again. Start fills it from the default item
    /// names, and Trail is mapped to null so that slot is simply left empty.
    /// </summary>
    private Dictionary<ItemDatabase.AttachPoint, ItemDatabase.ItemInfo> defaultItemMap = new Dictionary<ItemDatabase.AttachPoint, ItemDatabase.ItemInfo>();
    /// <summary>
    /// Set in Start and used by Equip to change what the knight wears, so Equip depends on Start
    /// having run first.
    /// </summary>
    private KnightInventory knightInventory;
   


    #endregion

    #region Local methods

    // Create store items for each of the items we have in the database
    private void SpawnButtons()
    {
        string[] itemNames = null;
        itemNames = ItemDatabase.Instance.GetItemNames();

        for (int i = 0; i < itemNames.Length; i++)
        {
            ItemDatabase.ItemInfo item = ItemDatabase.Instance.Get(itemNames[i]);
            // Only items with attach info, an attach point other than None and includeInStore get
            // an entry; every other database item is skipped.
            if (item.attachInfo != null && item.attachInfo.attachPoint != ItemDatabase.AttachPoint.None && item.attachInfo.includeInStore)
            {
                GameObject go;
				// Items at database index 45 or below always get an armoryItem entry. Later
				// indices get an armoryItem1 entry only if the player already owns them, so
				// unowned items past that index are not listed.
				if(i <= 45 )
				{
				
					go = NGUITools.AddChild(scrollingPanel.gameObject, armoryItem);
					ArmoryFilter filter = go.GetComponentInChildren<ArmoryFilter>();
					ArmoryObject screenObj = go.GetComponentInChildren<ArmoryObject>();
					ScrollingPanelContents panelContents = go.GetComponentInChildren<ScrollingPanelContents>();
					// Every entry receives references to this screen's shared labels, buttons,
					// equipped icon and grade sprite rather than its own copies.
					panelContents.scrollingPanel = scrollingPanel;
					filter.SetUp(item.attachInfo.attachPoint);
					screenObj.titleLabel = titleLabel;
					screenObj.descriptionLabel = descriptionLabel;
					screenObj.equipButtonParams = equipButton;
					screenObj.equippedIcon = equippedObj;
					screenObj.buyButtonParams = buyButton;
					screenObj.costLabel = costLabel;
					screenObj.gradeTexture = GradeTexture;
					screenObj.Item = item;
					// Named by database index with at least two digits, so index 7 becomes "07"
					// and index 12 stays "12".
					go.name = i.ToString("0#");
				}
				else
				{
					InventoryManager inventoryManager = InventoryManager.Instance;
					// Fetched again for each item past index 45.
					Dictionary<string, bool> ownedItems =  inventoryManager.GetOwnedItems();
					
					
					
					// Only the key's presence is tested, so an owned item is listed whether its
					// bool value is true or false.
					if (ownedItems.ContainsKey(item.name.ToString())){
					
						go = NGUITools.AddChild(scrollingPanel.gameObject, armoryItem1);
						ArmoryFilter filter = go.GetComponentInChildren<ArmoryFilter>();
						ArmoryObject screenObj = go.GetComponentInChildren<ArmoryObject>();
						ScrollingPanelContents panelContents = go.GetComponentInChildren<ScrollingPanelContents>();
						panelContents.scrollingPanel = scrollingPanel;
						filter.SetUp(item.attachInfo.attachPoint);
						screenObj.titleLabel = titleLabel;
						screenObj.descriptionLabel = descriptionLabel;
						screenObj.equipButtonParams = equipButton;
						screenObj.equippedIcon = equippedObj;
						screenObj.buyButtonParams = buyButton;
						screenObj.costLabel = costLabel;
						screenObj.gradeTexture = GradeTexture;
						screenObj.Item = item;
						go.name = i.ToString("0#");
					
					}
				
				}
				
            }
        }
        // Arranged once, after every entry has been added, and the selection manager is then set
        // up over the finished list.
        scrollingPanel.ArrangeChildren();

        ArmorySelectionManager selectionManager = scrollingPanel.GetComponentInChildren<ArmorySelectionManager>();
        selectionManager.SetUp();
    }
	
    void OnEnable() {
        // Subscribe to click arrow event
        EventManager.OnClickDownArrow += ClickDownArrow;
	}
    void OnDisable() {
        // Unsubscribe to click arrow event
        EventManager.OnClickDownArrow -= ClickDownArrow;
	}
    // Initialize everything we can
    void Start()
    {
        GameObject knight = GameObject.Find("RunningKnight");
        if (knight != null) {
            // Freezes the running knight, when one is in the scene, so it stands still while the
            // store is open.
            knight.GetComponent<KnightMotion>().Freeze();
        }

        knightInventory = FindObjectOfType(typeof(KnightInventory)) as KnightInventory;

        KnightAnimation anim = FindObjectOfType(typeof(KnightAnimation)) as KnightAnimation;
        if (anim) {
            anim.SetIdle();
        }

        // The defaults must be filled before any Equip call, because Equip's re-click path reads
        // this map.
        defaultItemMap[ItemDatabase.AttachPoint.Head] = ItemDatabase.Instance.Get(defaultHeadItem);
        defaultItemMap[ItemDatabase.AttachPoint.Body] = ItemDatabase.Instance.Get(defaultBodyItem);
        defaultItemMap[ItemDatabase.AttachPoint.Weapon] = ItemDatabase.Instance.Get(defaultSwordItem);
        defaultItemMap[ItemDatabase.AttachPoint.Shield] = ItemDatabase.Instance.Get(defaultShieldItem);
        defaultItemMap[ItemDatabase.AttachPoint.Trail] = null;

        // Only add the buttons if we're here in the launcher's shop
        if (GameObject.Find("UI Store Screen(Clone)") != null)
        {
            SpawnButtons();
        }

        // Runs whether or not entries were spawned, so the equipped state is loaded on every
        // screen that has this manager.
        CreateAttachmentList();

        PlatformTools.Instance.RefreshEarnedPoints();
    }

    public void ClickDownArrow() {
        // Sends a press followed by a release, so a raised event acts like a full tap on the down
        // arrow.
        m_DownArrow.OnPress(true);
        m_DownArrow.OnPress(false);
    }
	
	
	 
    public void CreateAttachmentList()
    {
        // Walks the owned items whose flag is true and records each one in the slot for its attach
        // point. If two flagged items share a slot, an error is logged and the one enumerated
        // later replaces the earlier one. Slots are only set and never cleared here, so calling
        // this again keeps any slot the inventory no longer flags.
        InventoryManager inventoryManager = InventoryManager.Instance;
        Dictionary<string, bool> ownedItems = inventoryManager.GetOwnedItems();
        ItemDatabase database = ItemDatabase.Instance;

        foreach (KeyValuePair<string, bool> item in ownedItems)
        {
            if (item.Value)
            {
                ItemDatabase.ItemInfo itemInfo = database.Get(item.Key);
                if (itemInfo != null)
                {
                    if (itemInfo.attachInfo != null)
                    {
                        if (activeAttachments[ (int) itemInfo.attachInfo.attachPoint] != null) {
                            Logger.Error(itemInfo.name + " is marked as equipped, conflicts with " + activeAttachments[(int)itemInfo.attachInfo.attachPoint].name);
                        }
                        activeAttachments[(int)itemInfo.attachInfo.attachPoint] = itemInfo;
                    }
                }
            }
        }
    }
	
	

    // Add this to the active weapons list
    public void AttachItem(string item)
    {
        // Unknown names and items without attach info are ignored. Otherwise the slot is
        // overwritten without touching the inventory flags or the knight.
        ItemDatabase.ItemInfo info = ItemDatabase.Instance.Get(item);
        if (info != null)
        {
            if (info.attachInfo != null)
            {
                activeAttachments[(int)info.attachInfo.attachPoint] = info;
            }
        }
    }

    // Clear the active item in the specified wp
    public void ClearAttachment(ItemDatabase.AttachPoint point)
    {
        // Clears only the local record; the caller must update the inventory flag and the knight's
        // worn item itself.
        activeAttachments[(int)point] = null;
    }

    private void PlayEquipSound(string item) {
        ItemDatabase.ItemInfo info = ItemDatabase.Instance.Get(item);
        if (info != null) {
            if (info.attachInfo != null) {
                // Shields and weapons play the weapon sound, and every other attach point plays
                // the armor sound; unknown items play nothing.
                if ((info.attachInfo.attachPoint == ItemDatabase.AttachPoint.Shield) || (info.attachInfo.attachPoint == ItemDatabase.AttachPoint.Weapon)) {
                    equipWeaponSFX.Play();
                } else {
                    equipArmorSFX.Play();
                }
            }
        }
    }
    #endregion

    #region Public methods
    public void BuyItem(string item, int cost)
    {
        ItemDatabase.ItemInfo info = ItemDatabase.Instance.Get(item);
        // A cost of -1 or a tournament-exclusive item skips the purchase attempt, because && stops
        // before InventoryManager.BuyItem is called. The cost is cast to uint only after those
        // checks pass.
        if ((cost != -1) && (info.attachInfo.tournamentExclusive == false) && InventoryManager.Instance.BuyItem(item, (uint)cost))
        {
            // Just equip it because we know for a fact that we aren't equipping the default item
            Equip(item);

		Debug.Log("%%%%%%%%%%%%%%%%%购买成功！");
						
            // Record achievements
            AchievementUnlocker.Instance.CheckNumberOfArmorTypesOwned(true);

            // Record log.
            int purchaseCount = InventoryManager.Instance.GetCount(InventoryManager.Count.ArmoryPurchases);
            // purchaseCount is read before the increment, so it is 0 only on the first armory
            // purchase.
            InventoryManager.Instance.IncrementCount(InventoryManager.Count.ArmoryPurchases);
            if (purchaseCount == 0)
            {
                long offerTime = Utils.TimeSinceEpoch() - InventoryManager.Instance.GetOfferTimeStart();
            }
			// Joins the localized item name, the cost and the wallet value read after the
			// purchase. The result is passed to the Android activity's BuyItem method, and the
			// using blocks release the Java references afterwards.
			string logStr = "购买" 
						+ Localization.Localize(item) 
						+ ",金币,"
						+ cost.ToString()
						+ ","
						+ InventoryManager.Instance.GetWallet().ToString();
            using (AndroidJavaClass m_cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
						using(AndroidJavaObject m_jo_Activity = m_cls_UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity")) 
						{
							m_jo_Activity.Call ("BuyItem", logStr);
						}
            }
        }
        else if((cost>0)&&(info.attachInfo.tournamentExclusive == false))
        {
			if(UIStoremanager_sc.icoinname=="icon_coins"){
				 GameObject goLockedMessage = UIManager.Instance.SpawnPrefab(GetMoreNotesPrefab);
				UIDialogBox dialogLocked = goLockedMessage.GetComponent<UIDialogBox>();
				WindowManager.Instance.ShowDialog(dialogLocked);
            	// User doesn't have enough notes
			}else if (UIStoremanager_sc.icoinname=="zuanshi"){
				GameObject goLockedMessage = UIManager.Instance.SpawnPrefab(GetMorezuanshiPrefab);
				UIDialogBox dialogLocked = goLockedMessage.GetComponent<UIDialogBox>();
				WindowManager.Instance.ShowDialog(dialogLocked);
			}else{
				Debug.Log("==============================================================================积分不足");
				
                GameObject goLockedMessage = UIManager.Instance.SpawnPrefab(confirmationPrefab);
                UIConfirmationBox confirmDialogLocked = goLockedMessage.GetComponent<UIConfirmationBox>();
                confirmDialogLocked.SetUp("StoreLockedTournamentMessage", "AcceptButton", null, null, null);
                WindowManager.Instance.ShowDialog(confirmDialogLocked);
			}
        }
        else // Can't buy item because it's locked
        {
            // Covers cost -1, tournament-exclusive items, and a failed purchase at cost 0.
            GameObject goLockedMessage = UIManager.Instance.SpawnPrefab(confirmationPrefab);
            UIConfirmationBox confirmDialogLocked = goLockedMessage.GetComponent<UIConfirmationBox>();
            // If the prefab has no UIConfirmationBox, no dialog is shown.
            if (confirmDialogLocked != null)
            {
                if (info.attachInfo.tournamentExclusive)
                {
                    confirmDialogLocked.SetUp("StoreLockedTournamentMessage", "AcceptButton", null, null, null);
                    confirmDialogLocked.SetUp(
                        "StoreLockedTournamentMessage",
                        "AcceptButton",
                        "PlayTournamentNow",
                        null,
                        (int acceptValue) =>
                        {
                            // An accept value of 1 loads the Tournament level; any other value
                            // does nothing here.
                            if (acceptValue == 1)
                            {
                                // Switch to tournament mode because the user wants to
                                // play a tournament so he can unlock the item.
                                GameProgression.Instance.GoToLevel("Tournament");
                            }
                        }
                    );
                }
                else if (info.attachInfo.hatExclusive)
                {
                    confirmDialogLocked.SetUp("UnlockHelmDescription", "AcceptButton", null, null, null);
                }
                else
                {
                    confirmDialogLocked.SetUp("StoreLockedMessage", "AcceptButton", null, null, null);
                }
                WindowManager.Instance.ShowDialog(confirmDialogLocked);
            }
        }
    }

    // Equip specified item
    public void Equip(string item)
    {
        // Clicking an item not worn in its slot swaps it in: the old item's flag is cleared, the
        // slot is replaced, the new flag is set, the knight is re-dressed and the slot's sound
        // plays. Clicking the worn item again takes it off and puts the slot's default back on,
        // unless the item already is the default. For example, with HelmB worn and HelmA as the
        // head default, Equip("HelmB") unequips HelmB and equips HelmA, and a further
        // Equip("HelmA") changes nothing.
        ItemDatabase.ItemInfo itemInfo = ItemDatabase.Instance.Get(item); // This is the item we want to attach
        if (itemInfo != null)
        {
            if (itemInfo.attachInfo != null)
            {
                // Get the current item we have, if we have one
                string currentItem = null;
                if (activeAttachments[(int)itemInfo.attachInfo.attachPoint] != null)
                {
                    currentItem = activeAttachments[(int)itemInfo.attachInfo.attachPoint].name;
                }

                // Check if we're wearing the item that we just clicked on
                if (currentItem != itemInfo.name)
                {
                    // Not currently wearing that armor
                    if (currentItem != null)
                    {
                        // Unequip what we currently have
                        InventoryManager.Instance.SetEquipped(currentItem, false);
                    }
                    ClearAttachment(itemInfo.attachInfo.attachPoint);

                    // Equip this armor
                    AttachItem(item);
                    InventoryManager.Instance.SetEquipped(item, true);

                    knightInventory.Equip(item);

                    PlayEquipSound(item);
                }
                else
                {
                    // check if we're wearing this armor, and it is a default item. If it is, do nothing. If not, clear the slot
                    ItemDatabase.ItemInfo defaultItem = defaultItemMap[itemInfo.attachInfo.attachPoint];
                    // This compares ItemInfo references, not names.
                    if (defaultItem != itemInfo)
                    {
                        InventoryManager.Instance.SetEquipped(item, false);
                        ClearAttachment(itemInfo.attachInfo.attachPoint);
                        knightInventory.Unequip(item);
                        // Trail's default is null, so re-clicking a worn trail leaves that slot
                        // empty.
                        if (defaultItem != null)
                        {
                            AttachItem(defaultItem.name);
                            InventoryManager.Instance.SetEquipped(defaultItem.name, true);
                            knightInventory.Equip(defaultItem.name);
                        }
                    }
                }
            }
        }
    }
	
    public bool CheckIfDefault(string item)
    {
        // True only when the item is flagged equipped and is its slot's default, which is exactly
        // the case where Equip ignores a click.
        ItemDatabase.ItemInfo itemInfo = ItemDatabase.Instance.Get(item); // This is the item we want to attach
        ItemDatabase.ItemInfo defaultItem = defaultItemMap[itemInfo.attachInfo.attachPoint];
        return InventoryManager.Instance.GetEquipped(item) && (defaultItem == itemInfo);
    }


    static readonly float POINT_REFRESH_DELAY = 2.0f;
    /// <summary>
    /// Starts at 0, so the first Update polls at once; after that CheckForEarnedCoins runs about
    /// every 2 seconds of scaled game time.
    /// </summary>
    float pointRefreshTimer;
	
	
    void Update()
    {
        pointRefreshTimer -= Time.deltaTime;
        if (pointRefreshTimer < 0.0f)
        {
            freeOffersManager.CheckForEarnedCoins(null, false);

            pointRefreshTimer = POINT_REFRESH_DELAY;
        }
    }
    #endregion
}
