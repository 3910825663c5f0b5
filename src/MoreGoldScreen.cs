/*
 * Sells four store items, three gold packs and a doubler, through the premium API, and applies
 * what the store reports as bought. Init wires the store's success and error callbacks, the button
 * listeners and a helper GameObject, then calls Refresh, which hides the doubler button once it is
 * owned. A press only asks the store to show an item; gold or the doubler is granted later in
 * onPurchaseSuccess, which saves through FileManager and refreshes all screens. Destroy sets both
 * store callbacks to null and destroys the helper object before the base teardown.
 */
using System;

/// <summary>
/// Buying gold: three gold packs and the coin doubler are asked of the store (the premium API),
/// restore asks it for what was bought before; getting out goes back to the screen it came from.
/// </summary>
[Serializable]
public class MoreGoldScreen : SK_Screen
{
	private MoneyView _moneyView;
	private IPremiumAPIController _premiumAPI;
	/// <summary>
	/// Index i here matches GetItemBtn(i): 0 to 2 are the packs and 3 is the doubler, which the
	/// Init loop over _items.Length relies on.
	/// </summary>
	private MetaExternalPremiumItem[] _items;
	/// <summary>
	/// Created in Init and destroyed in Destroy; the screen keeps the only reference, so it must be
	/// destroyed here.
	/// </summary>
	private UnityEngine.GameObject _ads;

	public override FlashAnimation CreateVisual()
	{
		return AnimationManager.getinstance().CreateAnimation(SK_AnimationFactory.ID_MOREGOLD_SCREEN);
	}

	public override void Init(MetaObject metaObject, Game context)
	{
		base.Init(metaObject, context);
		_moneyView = new MoneyView(visual.getChildByName("moneyView") as MovieClip, this);
		_moneyView.plusBtn.visible = false;
		AddViews(_moneyView);
		_items = new MetaExternalPremiumItem[] { MetaExternalPremiumItemEnum.GOLD_PACK1, MetaExternalPremiumItemEnum.GOLD_PACK2, MetaExternalPremiumItemEnum.GOLD_PACK3, MetaExternalPremiumItemEnum.COINS_DOUBLER };
		_premiumAPI = ExternalAPIManager.getpremiumAPI();
		// The store's answer only arrives through these two callbacks, so they are set before any
		// button listener that can call ShowItem.
		_premiumAPI.setonPurchaseCallback(new Callback(onPurchaseSuccess));
		_premiumAPI.setonPurchaseCallbackError(new Callback(onPurchaseFailed));
		GetItemBtn(0).addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPack1));
		GetItemBtn(1).addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPack2));
		GetItemBtn(2).addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPack3));
		GetItemBtn(3).addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onX2));
		// _items has 4 entries, so this prepares buttons 0 to 3, the same ones given listeners
		// above.
		for (int i = 0; i < _items.Length; i++)
			InitOkBtn(GetItemBtn(i));
		restoreBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onRestore));
		closeBtn.addEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onGetout));
		InitOkBtn(restoreBtn);
		InitOkBtn(closeBtn);
		_ads = new UnityEngine.GameObject("MoreGoldAds");
		_ads.AddComponent<MoreGoldAds>();
		Refresh();
	}

	/// <summary>The packs, then the doubler.</summary>
	private MovieClip GetItemBtn(int i)
	{
		// i = 0, 1, 2 give "pack0", "pack1", "pack2"; every i of 3 or more gives "x2Btn".
		return visual.getChildByName(i < 3 ? "pack" + i : "x2Btn") as MovieClip;
	}

	private MovieClip restoreBtn
	{
		get { return visual.getChildByName("restoreBtn") as MovieClip; }
	}

	private MovieClip closeBtn
	{
		get { return visual.getChildByName("closeBtn") as MovieClip; }
	}

	/// <summary>The store answers later; a request made while one waits is dropped.</summary>
	public void onPack1(MouseEvent e)
	{
		_premiumAPI.ShowItem(MetaExternalPremiumItemEnum.GOLD_PACK1);
	}

	public void onPack2(MouseEvent e)
	{
		_premiumAPI.ShowItem(MetaExternalPremiumItemEnum.GOLD_PACK2);
	}

	public void onPack3(MouseEvent e)
	{
		_premiumAPI.ShowItem(MetaExternalPremiumItemEnum.GOLD_PACK3);
	}

	public void onX2(MouseEvent e)
	{
		_premiumAPI.ShowItem(MetaExternalPremiumItemEnum.COINS_DOUBLER);
	}

	private void onRestore(MouseEvent e)
	{
		_premiumAPI.RestorePurchases();
	}

	/// <summary>The store took the payment for the item asked: its gold, or the doubler.</summary>
	private void onPurchaseSuccess()
	{
		MetaHeroProgress hero = SK_GameProgress.getGameProgess().metaHeroProgress;
		for (int i = 0; i < _items.Length; i++)
		{
			// Each of the four items is checked on its own; if several report as last purchased,
			// all are applied, and if none do, nothing changes but the save and refresh below
			// still run.
			if (!_premiumAPI.IsLastItemPurchased(_items[i]))
				continue;
			// The doubler sets a flag instead of adding gold; with hasX2 = 1, Refresh hides its
			// button.
			if (_items[i] == MetaExternalPremiumItemEnum.COINS_DOUBLER)
				hero.hasX2 = 1;
			else
				hero.gold += _items[i].gold;
		}
		// The save runs after the hero data changes, so the new gold or flag is what gets stored.
		FileManager.getinstance().SaveToExternalAPI();
		ScreenManager.getinstance().RefreshAll();
	}

	/// <summary>Unpaid: nothing is given.</summary>
	private void onPurchaseFailed()
	{
		Refresh();
	}

	public override void Refresh()
	{
		base.Refresh();
		// The doubler button shows while hasX2 is 0 or below; after a purchase sets it to 1, the
		// button is hidden.
		GetItemBtn(3).visible = SK_GameProgress.getGameProgess().metaHeroProgress.hasX2 <= 0;
	}

	public void onGetout(MouseEvent e)
	{
		SK_ScreenManager.CloseMoreGoldScreen();
	}

	public override void RemoveListeners()
	{
		base.RemoveListeners();
		GetItemBtn(0).removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPack1));
		GetItemBtn(1).removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPack2));
		GetItemBtn(2).removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onPack3));
		GetItemBtn(3).removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onX2));
		restoreBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onRestore));
		closeBtn.removeEventListener(MouseEvent.MOUSE_DOWN, new MouseEventCallable(onGetout));
	}

	public override void Destroy()
	{
		// The callbacks are cleared first, so the store no longer holds this screen's handlers
		// once the screen is destroyed.
		_premiumAPI.setonPurchaseCallback(null);
		_premiumAPI.setonPurchaseCallbackError(null);
		UnityEngine.Object.Destroy(_ads);
		base.Destroy();
	}
}
