// Stand-in for the Soomla store plug-in (not Soomla's code), a billing service: no store, market or
// device is reached. It keeps the store's items and balances for the run; the market stand-in
// (Market) answers unpaid unless a test's own call sets it to pay.
using System;
using System.Collections.Generic;

namespace Soomla
{
	public static class SoomlaUtils
	{
		public static void LogDebug(string tag, string message) { UnityEngine.Debug.Log(tag + ": " + message); }
		public static void LogError(string tag, string message) { UnityEngine.Debug.Log("ERROR " + tag + ": " + message); }
	}
}

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string Name;
		public string Description;
		public string ItemId;

		protected VirtualItem(string name, string description, string itemId)
		{
			Name = name;
			Description = description;
			ItemId = itemId;
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseWithMarket PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId)
		{
			PurchaseType = purchaseType;
		}
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCategory
	{
		public string Name;
		public List<string> GoodItemIds;

		public VirtualCategory(string name, List<string> goodItemIds)
		{
			Name = name;
			GoodItemIds = goodItemIds;
		}
	}

	public class PurchaseWithMarket
	{
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}
	}

	public class VirtualItemNotFoundException : Exception
	{
		public VirtualItemNotFoundException(string itemId) : base("No virtual item with id " + itemId) { }
	}

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
	}

	public static class StoreInfo
	{
		public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
		internal static List<VirtualItem> Items = new List<VirtualItem>();

		internal static VirtualItem Find(string itemId)
		{
			VirtualItem item = Items.Find(i => i.ItemId == itemId);
			if (item == null) throw new VirtualItemNotFoundException(itemId);
			return item;
		}
	}

	public static class SoomlaStore
	{
		public static void Initialize(IStoreAssets assets)
		{
			StoreInfo.Currencies = new List<VirtualCurrency>(assets.GetCurrencies());
			StoreInfo.Items = new List<VirtualItem>(StoreInfo.Currencies);
			StoreInfo.Items.AddRange(assets.GetGoods());
			StoreInfo.Items.AddRange(assets.GetCurrencyPacks());
			if (StoreEvents.OnSoomlaStoreInitialized != null) StoreEvents.OnSoomlaStoreInitialized();
		}
	}

	/// <summary>Not Soomla's: the market stand-in. It answers unpaid; only a test's own call sets Pays.</summary>
	public static class Market
	{
		public static bool Pays;
	}

	public static class StoreInventory
	{
		/// <summary>
		/// Balances live only in this dictionary for the run, and Initialize does not clear them.
		/// Soomla keeps balances in the device's storage across launches.
		/// </summary>
		static Dictionary<string, int> balances = new Dictionary<string, int>();

		public static void GiveItem(string itemId, int amount)
		{
			StoreInfo.Find(itemId);
			balances[itemId] = GetItemBalance(itemId) + amount;
		}

		public static int GetItemBalance(string itemId)
		{
			StoreInfo.Find(itemId);
			int balance;
			return balances.TryGetValue(itemId, out balance) ? balance : 0;
		}

		/// <summary>A pack sold through the market is bought only when the market pays.</summary>
		public static void BuyItem(string itemId)
		{
			var pack = StoreInfo.Find(itemId) as VirtualCurrencyPack;
			// Only currency packs can be bought here. A virtual good is logged as not paid even
			// when the market pays, whereas Soomla also sells goods through the market.
			if (pack == null || !Market.Pays)
			{
				UnityEngine.Debug.Log("Market: " + itemId + " not paid");
				return;
			}
			GiveItem(pack.CurrencyItemId, pack.CurrencyAmount);
			if (StoreEvents.OnItemPurchased != null) StoreEvents.OnItemPurchased(pack, "");
		}
	}
}
