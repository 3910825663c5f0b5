// Stand-in for the store bridge component on the scene's "iap" GameObject (NativePremiumAPI's
// calls: InitializePurchasing, BuyProductID, RestorePurchases, the product queries and the
// onItemBought/onItemFailed events). No store is reached: every purchase answers unpaid through
// onItemFailed, a frame later as a store answers, and nothing is owned, unless a test's own call
// to MarkBought says a product was bought; a purchase of it then answers onItemBought.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

public class NativeIAPBridge : MonoBehaviour
{
	public delegate void Action();

	public event Action onItemBought;
	public event Action onItemFailed;

	public bool hasCoins;
	// The product ids asked for, in order.
	public List<string> requested = new List<string>();
	private List<string> _waiting = new List<string>();
	private Dictionary<string, Product> _products = new Dictionary<string, Product>();

	public void InitializePurchasing()
	{
	}

	public void BuyProductID(string id)
	{
		requested.Add(id);
		_waiting.Add(id);
	}

	// The store answers a frame later.
	public void Update()
	{
		foreach (string id in _waiting.ToArray())
		{
			_waiting.Remove(id);
			Action answer = getProductOwned(id) ? onItemBought : onItemFailed;
			if (answer != null)
				answer();
		}
	}

	public void RestorePurchases()
	{
	}

	public Product getProduct(string id)
	{
		Product p;
		if (!_products.TryGetValue(id, out p))
		{
			p = new Product(id);
			_products[id] = p;
		}
		return p;
	}

	public string getProductPrice(string id)
	{
		return getProduct(id).price;
	}

	public bool getProductOwned(string id)
	{
		return getProduct(id).owned;
	}

	// A test's own call: the product counts as bought.
	public void MarkBought(string id)
	{
		getProduct(id).owned = true;
	}
}
