/*
 * Newtonsoft.Json fills these shapes from the store catalog and purchase receipt responses, and a
 * few computed properties read the resulting fields. StoreInfo holds the catalog's products and an
 * optional sale. Each StoreProduct may carry a ProductSale with its pre-sale amounts. A
 * CasinoStoreReceipt carries ReceiptCredits, whose balance difference gives the credits granted.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solmevio
{

	public class StoreInfo : BaseResponse
	{
		//Store items
		[JsonProperty(PropertyName = "store_items")]
		public List<StoreProduct> products;

		//Note the present of Sales info
		[JsonProperty(PropertyName = "sale")]
		public StoreSaleInfo sale;

		/// <summary>
		/// True only when the response held a sale object; an absent or null "sale" leaves the
		/// field null.
		/// </summary>
		public bool HasSale
		{
			get { return (sale != null); }
		}
	}

	public class StoreProduct
	{
		[JsonProperty(PropertyName = "item_id")]
		public string id;

		[JsonProperty(PropertyName = "credits")]
		public long baseCredits;

		[JsonProperty(PropertyName = "bonus")]
		public long bonusCredits;

		[JsonProperty(PropertyName = "price")]
		public int price;

		[JsonProperty(PropertyName = "loyalty_earnings_message")]
		public string loyaltyEarningsMessage;

		[JsonProperty(PropertyName = "sale_item")]
		public ProductSale sale;

	    [JsonProperty(PropertyName = "loyalty_earn")]
	    public List<Dictionary<string,string>> loyaltyEarnings;

	    public bool HasSale
		{
			get { return (sale != null); }
		}

		/// <summary>
		/// Sum of both credit amounts, e.g. 5000 base plus 1000 bonus gives 6000.
		/// </summary>
		public long TotalCredits
		{
			get { return baseCredits + bonusCredits; }
		}

		/// <summary>
		/// Pre-sale total when a ProductSale is attached, e.g. orig_credits 4000 and orig_bonus 500
		/// give 4500; without one it equals TotalCredits.
		/// </summary>
		public long OriginalCredits
		{
			get
			{
				if (HasSale)
				{
					return sale.originalCredits + sale.originalBonus;
				}
				return TotalCredits;
			}
		}

        /// <summary>
        /// Returns the first key/value pair that enumerating the dictionary at index yields, or
        /// null when index is past the end or that dictionary is empty. Index must not be negative,
        /// since the Count test then passes and the indexer throws.
        /// </summary>
        public LoyaltyEarningEntry LoyaltyEarning(int index)
        {
            if (loyaltyEarnings.Count > index)
            {
                Dictionary<string, string> earningEntry = loyaltyEarnings[index];
                foreach (KeyValuePair<string, string> kvPair in earningEntry)
                {
                    return new LoyaltyEarningEntry(kvPair.Key, kvPair.Value);
                }
            }

            return null;
        }
    }

    public class LoyaltyEarningEntry
    {
        public string currencyName;
        public string currencyValue;

        public LoyaltyEarningEntry(string name, string value)
        {
            currencyName = name;
            currencyValue = value;
        }
    }

    public class ProductSale
	{
		[JsonProperty(PropertyName = "orig_credits")]
		public long originalCredits;

		[JsonProperty(PropertyName = "orig_bonus")]
		public long originalBonus;
	}

	public class StoreSaleInfo
	{
		[JsonProperty(PropertyName = "name")]
		public string name;

		[JsonProperty(PropertyName = "multiplier")]
		public string multiplier;

		/// <summary>
		/// Parses the string with Convert.ToSingle under the current culture, so "1.5" gives 1.5f.
		/// A missing multiplier gives 1.0f, and text that is not a number throws FormatException.
		/// </summary>
		public float SaleMultiplier
		{
			get
			{
				if (multiplier != null)
				{
					return Convert.ToSingle(multiplier);
				}
				return 1.0f;
			}
		}
	}

	public class CasinoStoreReceipts : BaseResponse
	{
		public List<CasinoStoreReceipt> receipts;
	}

	public class CasinoStoreReceipt : BaseResponse
	{
		[JsonProperty(PropertyName = "monetary_cost")]
		public string cost;

		[JsonProperty(PropertyName = "usercurrency")]
		public ReceiptCredits userCurrency;

		[JsonProperty(PropertyName = "loyalty_message")]
		public string loyaltyMessage;

		public string LoyaltyMessage { get { return loyaltyMessage; } }
	}

	public class ReceiptCredits
	{
		[JsonProperty(PropertyName = "user_credits")]
		public long userCredits;

		[JsonProperty(PropertyName = "prev_credits")]
		public long previousCredits;

		[JsonProperty(PropertyName = "purchase_amount")]
		public long purchaseAmount;

		/// <summary>
		/// Balance after the purchase minus balance before, e.g. 16000 and 10000 give 6000;
		/// PurchasingManager checks this against the product's TotalCredits.
		/// </summary>
		public long CreditsAwarded
		{
			get { return (userCredits - previousCredits); }
		}
	}

	public class LoyaltyEarnings
	{
		[JsonProperty(PropertyName = "loyalty_message")]
		public string loyaltyMessage;

		[JsonProperty(PropertyName = "points_earned")]
		public long pointsEarned;

		[JsonProperty(PropertyName = "comps_earned")]
		public string compsEarned;
	}
}
