using System.Collections.Generic;

namespace Soomla.Store.Example
{
	/// <summary>
	/// As stated in <see cref="IStoreAssets"/>, this class defines the 
	/// game's economy: its currency, the currency packs and the categories.
	/// </summary>
	public class SoccerAsset : IStoreAssets
	{
		/// <summary>
		/// Virtual currency that every coin pack below credits; its item id must match
		/// SOCCER_CURRENCY_ITEM_ID.
		/// </summary>
		public static VirtualCurrency SOCCER_CURRENCY = new VirtualCurrency(
			"Muffins",										// name
			"",											// description
			SOCCER_CURRENCY_ITEM_ID						// item id
			);

		/// <summary>
		/// Each pack passes the same product id as its item id and as its market id, so the two
		/// always agree.
		/// </summary>
		public static VirtualCurrencyPack THREEKCOIN_PACK = new VirtualCurrencyPack(
			"3000 COINS",											// name
			"",												// description
			THREEKCOIN_PACK_PRODUCT_ID,								// item id
			3000,													// number of currencies in the pack
			SOCCER_CURRENCY_ITEM_ID,								// the currency associated with this pack
			new PurchaseWithMarket(THREEKCOIN_PACK_PRODUCT_ID, 0.99));	// the way this virtual item is purchased

		/// <summary>
		/// Per coin the price falls as packs grow: 3000 for 0.99 is 0.33 per thousand, 9000 for
		/// 2.69 is about 0.30.
		/// </summary>
		public static VirtualCurrencyPack NINEKCOIN_PACK = new VirtualCurrencyPack(
			"9000 COINS",												// name
			"",													// description
			NINEKCOIN_PACK_PRODUCT_ID,								// item id
			9000,														// number of currencies in the pack
			SOCCER_CURRENCY_ITEM_ID,									// the currency associated with this pack
			new PurchaseWithMarket(NINEKCOIN_PACK_PRODUCT_ID, 2.69));		// the way this virtual item is purchased

		public static VirtualCurrencyPack EIGHTEENKCOIN_PACK = new VirtualCurrencyPack(
			"18000 COINS",														// name
			"",															// description
			EIGHTEENKCOIN_PACK_PRODUCT_ID,									// item id
			18000,															// number of currencies in the pack
			SOCCER_CURRENCY_ITEM_ID,										// the currency associated with this pack
			new PurchaseWithMarket(EIGHTEENKCOIN_PACK_PRODUCT_ID, 4.49));		// the way this virtual item is purchased

		public static VirtualCurrencyPack THIRTYSIXKCOIN_PACK = new VirtualCurrencyPack(
			"36000 COINS",															// name
			"",																// description
			THIRTYSIXKCOIN_PACK_PRODUCT_ID,									// item id
			36000,																// number of currencies in the pack
			SOCCER_CURRENCY_ITEM_ID,										// the currency associated with this pack
			new PurchaseWithMarket(THIRTYSIXKCOIN_PACK_PRODUCT_ID, 7.99));		// the way this virtual item is purchased

		/// <summary>
		/// Largest pack: 72000 coins for 12.49, about 0.17 per thousand coins.
		/// </summary>
		public static VirtualCurrencyPack SEVENTYTWOKCOIN_PACK = new VirtualCurrencyPack(
			"72000 COINS",															// name
			"",																// description
			SEVENTYTWOKCOIN_PACK_PRODUCT_ID,									// item id
			72000,																// number of currencies in the pack
			SOCCER_CURRENCY_ITEM_ID,										// the currency associated with this pack
			new PurchaseWithMarket(SEVENTYTWOKCOIN_PACK_PRODUCT_ID, 12.49));		// the way this virtual item is purchased

		/// <summary>
		/// ID for the virtual currency, so that we can reference it in code,
		/// </summary>
		public const string SOCCER_CURRENCY_ITEM_ID = "currency_coins";

		/// <summary>
		/// Products' ids ...
		/// </summary>
		public const string THREEKCOIN_PACK_PRODUCT_ID = "coins_3000";
		/// <summary>
		/// These ids are what the store market sees; renaming one detaches it from the product
		/// already set up there.
		/// </summary>
		public const string NINEKCOIN_PACK_PRODUCT_ID = "coins_9000";
		public const string EIGHTEENKCOIN_PACK_PRODUCT_ID = "coins_18000";
		public const string THIRTYSIXKCOIN_PACK_PRODUCT_ID = "coins_36000";
		public const string SEVENTYTWOKCOIN_PACK_PRODUCT_ID = "coins_72000";

		/// <summary>
		/// The category lists no item ids, so no goods belong to it.
		/// </summary>
		public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
			"General", new List<string>()
		);

		/// <summary>
		/// Store asset version reported to Soomla; this class always returns 0.
		/// </summary>
		public int GetVersion() 
		{
			return 0;
		}

		public VirtualCurrency[] GetCurrencies() 
		{
			return new VirtualCurrency[]{SOCCER_CURRENCY};
		}

		public VirtualGood[] GetGoods() 
		{
			// No virtual goods are sold, only currency packs.
			return new VirtualGood[]{};
		}

		public VirtualCurrencyPack[] GetCurrencyPacks() 
		{
			// The shop lists the packs in this order, smallest first.
			return new VirtualCurrencyPack[]
			{
				THREEKCOIN_PACK,
				NINEKCOIN_PACK,
				EIGHTEENKCOIN_PACK,
				THIRTYSIXKCOIN_PACK,
				SEVENTYTWOKCOIN_PACK
			};
		}

		public VirtualCategory[] GetCategories()
		{
			return new VirtualCategory[]{GENERAL_CATEGORY};
		}
	}
}
