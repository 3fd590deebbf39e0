/*
 * Tests for the stock-side export jobs, using the same seed, export and read-back steps as the
 * other export tests. Several tests show a start-date cut: source rows dated before it are left
 * out. They also show how a reference to a missing row is handled. User IDs without a mapping are
 * kept, while unknown buyshop transactions and cashier sessions become null. The stock count test
 * differs from the rest: it matches on stock item and updates an existing target row in place as
 * well as inserting new ones.
 */
namespace VelraRel.Tests.Export;

/// <summary>The jobs of pricing, single extension logs and SSB payments, stock item counts, stock cost logs and stock movements.</summary>
public class StockExportTests : ExportTestBed
{
    [Fact]
    public async Task Prices_from_the_start_date_are_exported_and_an_unmapped_user_keeps_its_id()
    {
        // Pricing 90 is the floor, and System_User 1 stands for the existing target users.
        await CashPosAsync("""
            INSERT INTO System_User (System_User_ID, Login_Name) VALUES (1, 'admin');
            INSERT INTO Pricing (Pricing_ID) VALUES (90);
            """);
        // Price 1 runs entirely before the start date and is expected not to appear. Prices 2, 3
        // and 4 should become 91 to 93.
        await PhoenixAsync("""
            INSERT INTO authentication.asp_net_users (id, oldlogin_name) VALUES (21, 'sipho');
            INSERT INTO main.pricings (pricing_id, from_date, to_date, rrp, product_id, application_user_id, stock_item_id, rrp_vat)
            VALUES (1, '2026-02-01', '2026-02-28', 100, 900, 21, 4000, 13.04),
                   (2, '2026-03-01', '2026-03-31', 120, 900, 21, 4000, 15.65),
                   (3, '2026-03-02', '2026-03-31', 80, 901, 55, 4001, NULL),
                   (4, '2026-03-03', '2026-03-31', 70, 902, 21, NULL, 9.13);
            """);

        await ExportCleanlyAsync("SystemUsers", "Pricing");

        var prices = await CashPosRowsAsync("SELECT * FROM Pricing WHERE Pricing_ID > 90 ORDER BY Pricing_ID");
        Assert.Equal([91L, 92L, 93L], prices.Select(p => p["Pricing_ID"]));
        // For price 2, the RRP, user 21, product and stock item are copied. Store_ID is 7, and
        // From_Date comes back as a DateTime.
        Assert.Equal((120m, 21L, 900L, 4000L, 7L, new DateTime(2026, 3, 1)), (prices[0]["RRP"], prices[0]["System_User_ID"], prices[0]["Product_ID"], prices[0]["Stock_Item_ID"], prices[0]["Store_ID"], prices[0]["From_Date"]));
        // User 55 has no source user row yet is kept as 55, unlike the trading-day job's fallback
        // to 2. The NULL rrp_vat stays null.
        Assert.Equal((55L, null), (prices[1]["System_User_ID"], prices[1]["RRP_VAT"]));
        // A NULL stock_item_id stays null.
        Assert.Equal((902L, null, 70m), (prices[2]["Product_ID"], prices[2]["Stock_Item_ID"], prices[2]["RRP"]));
    }

    [Fact]
    public async Task Extension_logs_and_ssb_payments_point_at_the_exported_buyshop_transaction_and_an_unknown_one_is_left_null()
    {
        // These are the floors 1000, 30 and 40 for the three tables written below.
        await CashPosAsync("""
            INSERT INTO Buyshop_Transaction (Buyshop_Transaction_ID) VALUES (1000);
            INSERT INTO SingleExtensionLog (SingleExtensionLogID) VALUES (30);
            INSERT INTO SSB_Payment (SSB_Payment_ID) VALUES (40);
            """);
        // Transaction 77, which log 6 and payment 8 reference, has no source row.
        await PhoenixAsync("""
            INSERT INTO main.buyshop_transactions (buyshop_transaction_id, application_user_id, created, transaction_number, buyshop_trans_type_id, customer_id,
                projected_into_stock, cashier_session_id, linking_id, notes)
            VALUES (2, 21, '2026-03-02 10:00+00', 'BT00012345', 'buyback', 4, '2026-03-09', 8, gen_random_uuid(), 'Counter');
            INSERT INTO main.single_extension_logs (single_extension_logid, created, buyshop_transaction_id, cashier_session_id, authorizer_id, service_fee, interest, new_maturity_date)
            VALUES (5, '2026-03-03 10:00+00', 2, 8, 21, 50, 25.5, '2026-04-09 10:00+00'),
                   (6, '2026-03-04 10:00+00', 77, 8, 21, 10, 5, NULL);
            INSERT INTO main.ssb_payments (ssb_payment_id, payment_date, amount_paid, cashier_session_id, buyshop_transaction_id, vat, ssb_payment_type_id)
            VALUES (7, '2026-03-05 10:00+00', 300, 8, 2, 39.13, 'external_card'),
                   (8, '2026-03-06 10:00+00', 100, 8, 77, NULL, 'cash');
            """);

        // BuyshopTransaction runs first, so log 5 and payment 7 can point at its new ID 1001.
        await ExportCleanlyAsync("BuyshopTransaction", "SingleExtensionLog", "SSBPayment");

        var logs = await CashPosRowsAsync("SELECT * FROM SingleExtensionLog WHERE SingleExtensionLogID > 30 ORDER BY SingleExtensionLogID");
        // For log 5, SSBID holds the new transaction ID 1001, service_fee lands in AdminFee and
        // interest is copied. Session 8 is null because no session job runs.
        Assert.Equal((31L, 1001L, 50m, 25.5m, null), (logs[0]["SingleExtensionLogID"], logs[0]["SSBID"], logs[0]["AdminFee"], logs[0]["Interest"], logs[0]["Cashier_Session_ID"]));
        // Log 6's unknown transaction 77 gives a null SSBID, and the export still finishes
        // cleanly.
        Assert.Equal((32L, null), (logs[1]["SingleExtensionLogID"], logs[1]["SSBID"]));

        var payments = await CashPosRowsAsync("SELECT * FROM SSB_Payment WHERE SSB_Payment_ID > 40 ORDER BY SSB_Payment_ID");
        // For payment 7, SSB_ID is 1001, external_card becomes 3 and Store_ID is 7.
        Assert.Equal((41L, 1001L, "3", 300m, 7L), (payments[0]["SSB_Payment_ID"], payments[0]["SSB_ID"], Text(payments[0]["SSB_Payment_Type_ID"]), payments[0]["Amount_Paid"], payments[0]["Store_ID"]));
        // For payment 8, the unknown transaction gives a null SSB_ID, cash becomes 1 and session 8
        // is null.
        Assert.Equal((42L, null, "1", null), (payments[1]["SSB_Payment_ID"], payments[1]["SSB_ID"], Text(payments[1]["SSB_Payment_Type_ID"]), payments[1]["Cashier_Session_ID"]));
    }

    [Fact]
    public async Task Stock_counts_update_an_existing_cashpos_count_insert_a_new_one_and_skip_an_empty_one()
    {
        // The only target count is for stock item 55, with ID 300 and count 1.
        await CashPosAsync("INSERT INTO Stock_Item_Count (Stock_Item_Count_ID, Stock_Item_ID, Stock_Holding_Group_ID, Stock_Count, Store_ID) VALUES (300, 55, 0, 1, 7)");
        // Item 55 matches the existing target row, item 56 is new, and item 57 has a zero count.
        await PhoenixAsync("""
            INSERT INTO main.stock_item_counts (stock_item_count_id, stock_item_id, stock_count)
            VALUES (1, 55, 9), (2, 56, 4), (3, 57, 0);
            """);

        await ExportCleanlyAsync("StockItemCount");

        // This query has no WHERE clause, so it reads every target count and the update to the
        // seeded row is visible.
        var counts = await CashPosRowsAsync("SELECT * FROM Stock_Item_Count ORDER BY Stock_Item_Count_ID");
        // Only two rows remain. Row 300 now holds 9, item 56 is inserted as 301 with 4, and the
        // zero count for item 57 adds nothing.
        Assert.Equal([(300L, 55L, 9L), (301L, 56L, 4L)], counts.Select(c => ((long)c["Stock_Item_Count_ID"], (long)c["Stock_Item_ID"], (long)c["Stock_Count"])));
        // The inserted row gets holding group 0 and Store_ID 7.
        Assert.Equal((0L, 7L), (counts[1]["Stock_Holding_Group_ID"], counts[1]["Store_ID"]));
    }

    [Fact]
    public async Task Stock_cost_logs_and_movements_are_exported_and_a_document_type_without_a_cashpos_code_is_left_null()
    {
        await CashPosAsync("""
            INSERT INTO System_User (System_User_ID, Login_Name) VALUES (1, 'admin');
            INSERT INTO Stock_Cost_Log (Stock_Cost_Log_ID) VALUES (10);
            INSERT INTO Stock_Movement (Stock_Movement_ID) VALUES (20);
            """);
        // Cost log 2 is dated before the start and is expected not to appear. Movement 4's source
        // document type is unknown.
        await PhoenixAsync("""
            INSERT INTO authentication.asp_net_users (id, oldlogin_name) VALUES (21, 'sipho');
            INSERT INTO main.stock_cost_logs (stock_cost_log_id, stock_item_id, application_user_id, reason, old_cost, new_cost, created)
            VALUES (1, 4000, 21, 'Supplier increase', 100, 110.5, '2026-03-02 10:00+00'), (2, 4000, 21, 'Before start', 90, 100, '2026-02-02 10:00+00');
            INSERT INTO main.stock_movements (stock_movement_id, movement_date, stock_in, stock_out, source_document_id, source_document_type_id, reason, application_user_id, product_id, stock_item_id, prev_count_val, new_count_val)
            VALUES (3, '2026-03-02 10:00+00', 1, NULL, 50, 'shift', 'Bought in', 21, 900, 4000, 0, 1),
                   (4, '2026-03-03 10:00+00', NULL, 1, 51, 'unknown', 'Sold', 21, 900, 4000, 1, 0);
            """);

        await ExportCleanlyAsync("SystemUsers", "StockCostLog", "StockMovement");

        var log = Assert.Single(await CashPosRowsAsync("SELECT * FROM Stock_Cost_Log WHERE Stock_Cost_Log_ID > 10"));
        // The one exported log keeps its stock item, user 21, new cost and reason.
        Assert.Equal((11L, 4000L, 21L, 110.5m, "Supplier increase"), (log["Stock_Cost_Log_ID"], log["Stock_Item_ID"], log["System_User_ID"], log["New_Cost"], log["Reason"]));

        var movements = await CashPosRowsAsync("SELECT * FROM Stock_Movement WHERE Stock_Movement_ID > 20 ORDER BY Stock_Movement_ID");
        // For movement 3, shift becomes 47 and item stock type and holding group are 0. Stock_in 1
        // is copied, the NULL stock_out stays null, and Store_ID is 7.
        Assert.Equal((21L, "47", 0L, 0L, 1L, null, 7L), (movements[0]["Stock_Movement_ID"], Text(movements[0]["Source_Document_Type_ID"]),
            movements[0]["Item_Stock_Type_ID"], movements[0]["Stock_Holding_Group_ID"], movements[0]["Stock_In"], movements[0]["Stock_Out"], movements[0]["Store_ID"]));
        // The type unknown has no code, so it becomes null. Stock_out 1 is copied.
        Assert.Equal((22L, null, 1L), (movements[1]["Stock_Movement_ID"], movements[1]["Source_Document_Type_ID"], movements[1]["Stock_Out"]));
    }
}
