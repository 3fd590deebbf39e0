using CashPosExport.Interfaces;

namespace VelraRel.Tests.Export;

public class ExportEngineTests : ExportTestBed
{
    [Fact]
    public async Task Resequenced_ids_continue_after_the_last_cashpos_row_and_reach_the_dependent_mapping()
    {
        // Seller 500 and sale 80 are the last CashPos rows, so new sellers are numbered from 501
        // and the new sale gets 81.
        await CashPosAsync("INSERT INTO Seller (Seller_ID, First_Name) VALUES (500, 'Existing'); INSERT INTO Sales_Transaction (Sales_Transaction_ID) VALUES (80)");
        await PhoenixAsync("""
            INSERT INTO main.customers (customer_id, first_name, created) VALUES (7, 'Ayanda', '2026-03-02'), (8, 'Pieter', '2026-03-03'), (9, 'Sipho', '2026-03-04');
            INSERT INTO main.sales_transactions (sales_transaction_id, created, cashier_session_id, transaction_number, customer_id) VALUES (31, '2026-03-05', 1, 'S31', 8);
            """);

        await ExportCleanlyAsync("Customers", "SalesTransaction");
        var sellers = await CashPosRowsAsync("SELECT Seller_ID, First_Name FROM Seller ORDER BY Seller_ID");
        // Customers 7, 8 and 9 become sellers 501, 502 and 503 in id order, so Pieter (customer 8)
        // is 502, at index 2.
        Assert.Equal([500L, 501L, 502L, 503L], sellers.Select(r => r["Seller_ID"]));
        Assert.Equal("Pieter", sellers[2]["First_Name"]);
        var sale = Assert.Single(await CashPosRowsAsync("SELECT * FROM Sales_Transaction WHERE Sales_Transaction_ID = 81"));
        // The sale's customer 8 is written as its resequenced seller id, 502, not as 8.
        Assert.Equal(502L, sale["Client_ID"]);
        // Mappings keeps program order, so index 0 is Customers; three rows at two per page make
        // two pages.
        var customers = (IStatistics)Mappings[0];
        Assert.Equal((3, 3, 2, 2), (customers.TotalRecords, customers.TotalRecordsInserted, customers.TotalPages, customers.PagesProcessed));
    }

    [Fact]
    public async Task A_mapping_whose_cashpos_table_cannot_be_verified_is_reported_and_skipped_while_the_others_go_on()
    {
        // Only System_User gets a row. Seller and Trading_Day stay empty, and the mappings that
        // write to them are the ones reported.
        await CashPosAsync("INSERT INTO System_User (System_User_ID, Login_Name) VALUES (1, 'admin')");
        await PhoenixAsync("""
            INSERT INTO authentication.asp_net_users (id, oldlogin_name, first_name) VALUES (12, 'thandi', 'Thandi');
            INSERT INTO main.trading_days (trading_day_id, trading_date) VALUES (3, '2026-03-02');
            INSERT INTO main.cashier_sessions (cashier_session_id, trading_day_id, application_user_id) VALUES (4, 3, 12);
            """);

        var failed = await ExportAsync("SystemUsers", "Customers", "Trading_Day", "CashierSession");

        Assert.Equal(["Customers", "Trading_Day", "CashierSession"], failed);
        Assert.Contains("Customers: skipped, Seller could not be verified: Unable to verify last target row.", Log.ToString());
        Assert.Contains("Trading_Day: skipped, Trading_Day could not be verified: Unable to verify last target row.", Log.ToString());
        Assert.Empty(await CashPosRowsAsync("SELECT * FROM Trading_Day"));
        // User 12 keeps its Phoenix id instead of being numbered on from user 1.
        Assert.Equal("thandi", Assert.Single(await CashPosRowsAsync("SELECT Login_Name FROM System_User WHERE System_User_ID = 12"))["Login_Name"]);
    }

    [Fact]
    public async Task An_exists_check_hit_inserts_nothing_and_caches_the_cashpos_id_for_the_dependent_mapping()
    {
        // Trading day 900 has the same date as Phoenix day 40, so the exists check finds it.
        await CashPosAsync("""
            INSERT INTO Trading_Day (Trading_Day_ID, Trading_Date) VALUES (900, '2026-03-02');
            INSERT INTO Cashier_Session (Cashier_Session_ID, Trading_Day_ID, Till_Point_ID) VALUES (60, 900, 1);
            """);
        await PhoenixAsync("""
            INSERT INTO main.trading_days (trading_day_id, trading_date) VALUES (40, '2026-03-02');
            INSERT INTO main.cashier_sessions (cashier_session_id, trading_day_id, till_point_id) VALUES (5, 40, 2);
            """);

        await ExportCleanlyAsync("Trading_Day", "CashierSession");
        Assert.Equal(900L, Assert.Single(await CashPosRowsAsync("SELECT Trading_Day_ID FROM Trading_Day"))["Trading_Day_ID"]);
        // Nothing is inserted, and the new session 61 (after 60) points at the cached 900 rather
        // than at a fresh id.
        Assert.Equal(0, ((IStatistics)Mappings[0]).TotalRecordsInserted);
        Assert.Equal(900L, Assert.Single(await CashPosRowsAsync("SELECT Trading_Day_ID FROM Cashier_Session WHERE Cashier_Session_ID = 61"))["Trading_Day_ID"]);
    }
}
