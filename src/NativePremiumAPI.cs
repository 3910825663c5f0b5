/*
 * Implements the game's premium-purchase interface on top of a NativeIAPBridge component on the
 * scene object named iap. The constructor finds that bridge, starts purchasing, and subscribes
 * onPurchaseSuccess and onPurchaseFailed to its bought and failed events. ShowItem starts a
 * purchase by recording the item as pending and asking the bridge to buy its idd. The bridge's
 * event then clears the pending item and fires the callback set through setonPurchaseCallback or
 * setonPurchaseCallbackError. Price, product and ownership queries pass straight to the bridge,
 * while currency, cost and count queries return fixed values.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityEngine.Purchasing;

[System.Serializable]
public class NativePremiumAPI : IPremiumAPIController
{
    private MetaExternalPremiumItem _lastSoldItem;
    private MetaExternalPremiumItem _pendingItem;
    private Callback _onPurchaseComplete;
    private Callback _onPurchaseFailed;
    private Callback _onLogin;
    private Callback _onLoginFailed;
    private bool _loggedIn;
    /// <summary>
    /// Filled in the constructor with the three gold packs and the coin doubler.
    /// </summary>
    private MetaExternalPremiumItem[] _allMetaExternalItems;
    public NativeIAPBridge _bridge;

    public NativePremiumAPI()
    {
        _allMetaExternalItems = new MetaExternalPremiumItem[] { MetaExternalPremiumItemEnum.GOLD_PACK1
                                            , MetaExternalPremiumItemEnum.GOLD_PACK2
                                            , MetaExternalPremiumItemEnum.GOLD_PACK3
                                            , MetaExternalPremiumItemEnum.COINS_DOUBLER };

        // A GameObject named iap carrying a NativeIAPBridge must exist at construction; otherwise
        // GameObject.Find returns null and the next line throws.
        var gObj = (UnityEngine.GameObject)(object)GameObject.Find("iap");
        NativeIAPBridge fromGameObject = ((NativeIAPBridge)(object)(NativeIAPBridge)gObj.GetComponent(typeof(NativeIAPBridge))) as NativeIAPBridge;
        fromGameObject.InitializePurchasing();
        _bridge = fromGameObject;
        // Subscribed after InitializePurchasing, and each instance adds its own pair of handlers
        // to the bridge's events.
        fromGameObject.onItemBought += onPurchaseSuccess;
        fromGameObject.onItemFailed += onPurchaseFailed;
    }

    /// <summary>
    /// Only records the success and error callbacks.
    /// </summary>
    public virtual void Connect(MovieClip root, Callback success, Callback error)
    {
        _onLogin = success;
        _onLoginFailed = error;
    }

    public virtual void onLogin()
    {
        _loggedIn = true;
    }

    private MetaExternalPremiumItem GetMetaExternalItem(string idGoogleIAP)
    {
        return null;
    }

    public virtual void onLoginFailed(string error)
    { }

    public virtual void onConsumeSuccess()
    { }

    public virtual void onConsumeFailed(string error)
    { }

    public virtual void onPurchaseFailed()
    {
        // A failure with no pending item is ignored, so the failure callback fires only for
        // purchases started through ShowItem.
        var nullTemp2 = !RuntimeServices.EqualityOperator(_pendingItem, null);
        if (nullTemp2 == false)
            return;
        _pendingItem = null;
        if (_onPurchaseFailed != null)
            _onPurchaseFailed.DoCallback();
    }

    public virtual void onPurchaseSuccess()
    {
        // The pending item becomes the last sold item before the callback runs, so
        // IsLastItemPurchased already sees it inside the callback. A success with nothing pending
        // records null.
        _lastSoldItem = _pendingItem;
        if (_onPurchaseComplete != null)
            _onPurchaseComplete.DoCallback();
        _pendingItem = null;
    }

    public virtual void onRequestFailed(string error)
    { }

    public virtual bool getconnected()
    {
        return _loggedIn;
    }

    public virtual bool getloggedIn()
    {
        return _loggedIn;
    }

    public virtual string getnameOfSystem()
    {
        return "native";
    }

    public virtual void ShowBar(object o)
    { }

    public virtual void ShowLogin(object o)
    { }

    /// <summary>
    /// Only one purchase can be pending at a time; calls made meanwhile are ignored until the
    /// bridge reports success or failure.
    /// </summary>
    public virtual void ShowItem(MetaExternalPremiumItem m)
    {
        if (_pendingItem != null)
            return;

        _pendingItem = m;
        _bridge.BuyProductID(_pendingItem.idd);
    }

    public virtual void ShowStore(object o)
    { }

    public virtual void HideBar()
    { }

    public virtual void FlashBar()
    { }

    public virtual bool InUse() { return false; }

    /// <summary>
    /// True only when GetItemNumBought reports a positive count.
    /// </summary>
    public virtual bool HasItem(MetaExternalPremiumItem m)
    {
        return GetItemNumBought(m) > 0;
    }

    public virtual bool IsLastItemPurchased(MetaExternalPremiumItem m)
    {
        return RuntimeServices.EqualityOperator(_lastSoldItem, m);
    }

    public virtual void setonPurchaseCallback(Callback c)
    {
        _onPurchaseComplete = c;
    }

    public virtual void setonPurchaseCallbackError(Callback c)
    {
        _onPurchaseFailed = c;
    }

    public virtual void setonLogInCallback(Callback c)
    { }

    public virtual int GetItemNumBought(MetaExternalPremiumItem m)
    {
        return 0;
    }

    public virtual int GetItemCostGold(MetaExternalPremiumItem m)
    {
        return 0;
    }

    public virtual int GetItemCostPoint(MetaExternalPremiumItem m)
    {
        return 0;
    }

    public virtual void ConsumeItem(MetaExternalPremiumItem m, int numToConsume, Callback callback)
    { }

    public virtual string getgoldCurrencyName()
    {
        return (string.Empty);
    }

    public virtual string getpointCurrencyName()
    {
        return (string.Empty);
    }

    public virtual string getgoldAcronym()
    {
        return (string.Empty);
    }

    public virtual string getpointAcronym()
    {
        return (string.Empty);
    }

    public virtual string getaccountName()
    {
        return (string.Empty);
    }

    public virtual int getmyGold()
    {
        return 0;
    }

    public virtual int getmyPoint()
    {
        return 0;
    }

    public virtual bool getcanShowMyMoney()
    {
        return false;
    }

    public virtual bool getmustShowPurchasePopup()
    {
        return false;
    }

    public virtual string GetProductPrice(string UID)
    {
        return _bridge.getProductPrice(UID);
    }

    public virtual Product GetProduct(string UID)
    {
        return _bridge.getProduct(UID);
    }

    public virtual bool getProductOwned(string UID)
    {
        bool isOwned = true;
        // Comparing with true simply passes the bridge's answer through.
        return _bridge.getProductOwned(UID) == isOwned;
    }

    public virtual bool hasCoins()
    {
        bool hasCoins = true;
        return _bridge.hasCoins == hasCoins;
    }

    public virtual void RestorePurchases()
    {
        _bridge.RestorePurchases();
    }
}
