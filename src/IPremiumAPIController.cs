/*
 * A contract for a premium store, reached through ExternalAPIManager.getpremiumAPI, which holds a
 * NativePremiumAPI. Callers open it with Connect, register purchase and login callbacks through
 * the setters, and query items either by MetaExternalPremiumItem or by a product id string. The
 * on-prefixed methods take the outcomes of login, consume, purchase and requests, some with an
 * error string.
 */
using System;
using UnityEngine.Purchasing;

/// <summary>
/// A store of premium items (gold packs, the coin doubler), as NativePremiumAPI serves it.
/// </summary>
public interface IPremiumAPIController
{
	void Connect(MovieClip root, Callback success, Callback error);
	void onLogin();
	void onLoginFailed(string error);
	void onConsumeSuccess();
	void onConsumeFailed(string error);
	void onPurchaseFailed();
	void onPurchaseSuccess();
	void onRequestFailed(string error);
	bool getconnected();
	bool getloggedIn();
	string getnameOfSystem();
	void ShowBar(object o);
	void ShowLogin(object o);
	void ShowItem(MetaExternalPremiumItem m);
	void ShowStore(object o);
	void HideBar();
	void FlashBar();
	bool InUse();
	bool HasItem(MetaExternalPremiumItem m);
	bool IsLastItemPurchased(MetaExternalPremiumItem m);
	void setonPurchaseCallback(Callback c);
	void setonPurchaseCallbackError(Callback c);
	void setonLogInCallback(Callback c);
	int GetItemNumBought(MetaExternalPremiumItem m);
	int GetItemCostGold(MetaExternalPremiumItem m);
	int GetItemCostPoint(MetaExternalPremiumItem m);
	/// <summary>
	/// Takes a count to consume and a callback.
	/// </summary>
	void ConsumeItem(MetaExternalPremiumItem m, int numToConsume, Callback callback);
	string getgoldCurrencyName();
	string getpointCurrencyName();
	string getgoldAcronym();
	string getpointAcronym();
	string getaccountName();
	int getmyGold();
	int getmyPoint();
	bool getcanShowMyMoney();
	bool getmustShowPurchasePopup();
	string GetProductPrice(string UID);
	/// <summary>
	/// Product is Unity IAP's type, looked up by the same id string as GetProductPrice.
	/// </summary>
	Product GetProduct(string UID);
	bool getProductOwned(string UID);
	bool hasCoins();
	void RestorePurchases();
}
