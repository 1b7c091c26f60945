/*
 * Wraps Unibiller so that one purchase runs at a time. Start subscribes to its events and
 * initialises it. Purchase stores the caller's callback and starts the purchase, and the complete,
 * failed or cancelled event returns a PurchaseResult and clears the in-flight state. Restoring
 * waits for initialisation, then reports through a one-shot callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BillingManager : Singleton<BillingManager >
{
	public enum PurchaseResult
	{
		Succeeded,
		Failed,
		Cancelled
	}
	
	private bool billingAvailable = false;
	private System.Action<PurchaseResult> currentCallback;
	private bool purchaseRequestInFlight = false;
	private System.Action<bool> transactionsRestoredCallback = null;
	
	public bool BillingAvailable
	{
		get {return billingAvailable;}
	}
	
	public bool PurchaseInProgress
	{
		// Based on the stored callback, not on purchaseRequestInFlight, so after a refund this can
		// still report true.
		get { return !(currentCallback == null); }
	}
	
	public void RestoreTransactions(System.Action<bool> callback)
	{
		StartCoroutine(RestoreTransactionsWhenReady(callback));
	}

	public PurchasableItem GetPurchaseItem(string purchaseableID)
	{
		return Unibiller.GetPurchasableItemById(purchaseableID);
	}

	/// <summary>
	/// While a purchase is in flight, a second request is only logged as an error, and its callback
	/// is never called. The callback is stored before initiating the purchase, so an immediate
	/// event can find it.
	/// </summary>
	public void Purchase(string purchasableID, System.Action<PurchaseResult> callback)
	{
		if (!purchaseRequestInFlight)
		{
			Logger.Log("Purchasing " + purchasableID);
			currentCallback = callback;
			Unibiller.initiatePurchase(purchasableID);
			purchaseRequestInFlight = true;
		}
		else
		{
			Logger.Error("Can't initiate a purchase when there is already a purchase request in flight!");
		}
	}
	
	public bool HasPurchased(string purchasableID)
	{
		return Unibiller.GetPurchaseCount(purchasableID) != 0;
	}
	
	private IEnumerator RestoreTransactionsWhenReady(System.Action<bool> callback)
	{
		while (!Unibiller.Initialised)
		{
			yield return null;
		}
		
		// A later restore call overwrites any callback still waiting here.
		transactionsRestoredCallback = callback;
		Unibiller.restoreTransactions();
	}

	// Use this for initialization
	void Start ()
	{
		Unibiller.onBillerReady += onInitialised;
		Unibiller.onPurchaseCancelled += onPurchaseCancelled;
		Unibiller.onPurchaseComplete += onPurchaseComplete;
		Unibiller.onPurchaseFailed += onPurchaseFailed;
		Unibiller.onPurchaseRefunded += onPurchaseRefunded;
		Unibiller.onTransactionsRestored += onTransactionsRestored;

		Unibiller.Initialise();
	}

	void onInitialised(UnibillState result)
	{
		billingAvailable = false;
		// Any state other than CRITICAL_ERROR counts as billing being available.
		if (result != UnibillState.CRITICAL_ERROR)
		{
			billingAvailable = true;
		}
	}

	void onPurchaseCancelled(PurchasableItem item)
	{
		// The callback is copied and cleared before it is invoked, so the callback itself can
		// start another purchase.
		var cb = currentCallback;
		currentCallback = null;
		purchaseRequestInFlight = false;
		
		if (cb != null)
		{
			cb(PurchaseResult.Cancelled);
		}
	}

	void onPurchaseComplete(PurchasableItem item)
	{
		var cb = currentCallback;
		currentCallback = null;
		purchaseRequestInFlight = false;
		
		if (cb != null)
		{
			cb(PurchaseResult.Succeeded);
		}
	}
	
	void onPurchaseFailed(PurchasableItem item)
	{
		var cb = currentCallback;
		currentCallback = null;
		purchaseRequestInFlight = false;
		
		if (cb != null)
		{
			cb(PurchaseResult.Failed);
		}		
	}
	
	void onPurchaseRefunded(PurchasableItem item)
	{
		// A refund clears only the in-flight flag and leaves currentCallback as it is.
		purchaseRequestInFlight = false;
	}

	void onTransactionsRestored(bool success) {
		if (transactionsRestoredCallback != null) {
			transactionsRestoredCallback(success);
		}
		transactionsRestoredCallback = null;
	}
}
