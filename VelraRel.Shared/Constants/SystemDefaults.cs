/*
 * String constants for the system default settings: the keys to look them up, the values that mean
 * locked or unlocked, and the names of the cash-up groups. Trading start and end keys come in
 * pairs for weekdays, Saturdays, Sundays and public holidays, with one set for the shop and
 * another for the buyshop.
 */
namespace VelraRel.Shared.Constants
{
    /// <summary>
    /// The string value, not the member name, is what a lookup matches, so changing a value points
    /// the code at a different setting.
    /// </summary>
    public class SystemDefaultsKeys
    {
        public const string VatPercentage = "Vat_Percentage";

        public const string GlobalLockCode = "Global_Lock_Code";

        public const string TradingDayLock = "Trading_Day_Lock";

        public const string StoreId = "Main_Store_ID";


        /// <summary>
        /// Each start key below has a matching end key further down, and a day type needs both to
        /// describe its trading hours.
        /// </summary>
        public const string ShopWeekTradingStart = "Shop_Week_Trading_Start";

        public const string ShopSatTradingStart = "Shop_Saturday_Trading_Start";

        public const string ShopSunTradingStart = "Shop_Sunday_Trading_Start";

        public const string ShopPulicHolidayTradingStart = "Shop_Public_Holiday_Start";


        public const string ShopWeekTradingEnd = "Shop_Week_Trading_End";

        public const string ShopSatTradingEnd = "Shop_Saturday_Trading_End";

        public const string ShopSunTradingEnd = "Shop_Sunday_Trading_End";

        public const string ShopPulicHolidayTradingEnd = "Shop_Public_Holiday_End";


        /// <summary>
        /// The buyshop keys mirror the shop keys, so the two sides can have different hours on the
        /// same day type.
        /// </summary>
        public const string BuyshopWeekTradingStart = "Buyshop_Week_Trading_Start";

        public const string BuyshopSatTradingStart = "Buyshop_Saturday_Trading_Start";

        public const string BuyshopSunTradingStart = "Buyshop_Sunday_Trading_Start";

        public const string BuyshopPublicHolidayTradingStart = "Buyshop_Public_Holiday_Start";


        public const string BuyshopWeekTradingEnd = "Buyshop_Week_Trading_End";

        public const string BuyshopSatTradingEnd = "Buyshop_Saturday_Trading_End";

        public const string BuyshopSunTradingEnd = "Buyshop_Sunday_Trading_End";

        public const string BuyshopPublicHolidayTradingEnd = "Buyshop_Public_Holiday_End";

    }

    /// <summary>
    /// Both locks use the same pair of strings, "1" for locked and "0" for unlocked, so a lock
    /// setting is held as text.
    /// </summary>
    public class SystemDefaultValueChecks
    {
        public const string GlobalLockCodeIsLocked = "1";

        public const string GlobalLockCodeIsUnlocked = "0";


        public const string TradingDayLockIsLocked = "1";

        public const string TradingDayLockIsUnlocked = "0";
    }

    public class CashUpGroups
    {
        public const string TillPoint = "TillPoint";

        /// <summary>
        /// The Cashier member holds the string "Safe", so code that uses it refers to the safe
        /// cash-up group.
        /// </summary>
        public const string Cashier = "Safe";

        public const string Buyshop = "Buyshop";
    }
}
