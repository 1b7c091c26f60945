// Stand-in for the Unibill billing library: a store that is always ready and never takes payment.

using System;
using System.Collections.Generic;
using UnityEngine;
using Unibill.Impl;

namespace Unibill.Impl
{
    public enum BillingPlatform
    {
        GooglePlay,
        AmazonAppstore,
        AppleAppStore
    }
}

public enum UnibillState
{
    SUCCESS,
    SUCCESS_WITH_ERRORS,
    CRITICAL_ERROR
}

public class PurchasableItem
{
    public string Id { get; private set; }

    internal PurchasableItem(string id)
    {
        Id = id;
    }
}

// Initialise reports SUCCESS at once. A purchase ends, one frame later, with onPurchaseCancelled
// and is not counted; only a test that sets CompleteNextPurchaseForTest gets one purchase through.
public static class Unibiller
{
    static readonly Dictionary<string, PurchasableItem> items = new Dictionary<string, PurchasableItem>();
    static readonly Dictionary<string, int> purchaseCounts = new Dictionary<string, int>();
    static readonly Queue<Action> pending = new Queue<Action>();
    static Pump pump;

    // For tests only: when true, the next initiatePurchase completes (and is counted) instead of
    // being cancelled, and the flag falls back to false.
    public static bool CompleteNextPurchaseForTest;

    public static event Action<UnibillState> onBillerReady;
    public static event Action<PurchasableItem> onPurchaseCancelled;
    public static event Action<PurchasableItem> onPurchaseComplete;
#pragma warning disable CS0067 // never raised: nothing is ever paid for, so nothing is refunded
    public static event Action<PurchasableItem> onPurchaseFailed;
    public static event Action<PurchasableItem> onPurchaseRefunded;
#pragma warning restore CS0067
    public static event Action<bool> onTransactionsRestored;

    public static BillingPlatform BillingPlatform { get { return BillingPlatform.GooglePlay; } }
    public static bool Initialised { get; private set; }

    // Each start of the biller knows no purchase: none is kept from a run to the next, so a restore finds none.
    public static void Initialise()
    {
        purchaseCounts.Clear();
        Initialised = true;
        onBillerReady?.Invoke(UnibillState.SUCCESS);
    }

    public static PurchasableItem GetPurchasableItemById(string id)
    {
        PurchasableItem item;
        if (!items.TryGetValue(id, out item))
        {
            item = new PurchasableItem(id);
            items[id] = item;
        }
        return item;
    }

    public static int GetPurchaseCount(string id)
    {
        int count;
        return purchaseCounts.TryGetValue(id, out count) ? count : 0;
    }

    // The outcome is raised on a later frame, after the caller has recorded its purchase as in flight.
    public static void initiatePurchase(string id)
    {
        PurchasableItem item = GetPurchasableItemById(id);
        if (CompleteNextPurchaseForTest)
        {
            CompleteNextPurchaseForTest = false;
            Later(() =>
            {
                purchaseCounts[id] = GetPurchaseCount(id) + 1;
                onPurchaseComplete?.Invoke(item);
            });
        }
        else
        {
            Later(() => onPurchaseCancelled?.Invoke(item));
        }
    }

    // There is nothing to restore; it succeeds at once.
    public static void restoreTransactions()
    {
        onTransactionsRestored?.Invoke(true);
    }

    static void Later(Action action)
    {
        pending.Enqueue(action);
        if (pump == null)
        {
            GameObject go = new GameObject();
            go.name = "Unibiller";
            UnityEngine.Object.DontDestroyOnLoad(go);
            pump = go.AddComponent<Pump>();
        }
    }

    // Raises the queued outcomes from the frame loop.
    class Pump : MonoBehaviour
    {
        void Update()
        {
            int count = pending.Count;
            for (int i = 0; i < count; i++)
                pending.Dequeue()();
        }
    }
}
