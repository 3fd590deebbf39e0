namespace CashPosExport.DataObjects;

/// <summary>The last CashPos System_User row.</summary>
public record CheckUserDto(long SystemUserId, string LoginName);

/// <summary>The last CashPos Trading_Day row.</summary>
public record CheckTradingDayDto(long TradingDayId, DateTime TradingDate);

/// <summary>The last CashPos Cashier_Session row.</summary>
public record CheckCashierSessionDto(long CashierSessionId, long TradingDayId, long TillPointId);
