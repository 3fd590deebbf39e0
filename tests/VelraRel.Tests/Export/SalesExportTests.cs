/*
 * Tests for the transaction-level export jobs. Each test seeds the highest existing target ID for
 * every table it checks, writes source rows with PhoenixAsync, runs ExportCleanlyAsync and reads
 * back only the rows above the seeded IDs. Together they check three things. New target IDs
 * continue after the seed. Word-valued source columns become codes. A reference to a parent takes
 * the parent's new target ID when the parent job ran in the same call, and otherwise is kept or
 * nulled as each assertion states. Every call that names a child job names its parent job before
 * it.
 */
namespace VelraRel.Tests.Export;

/// <summary>The jobs of buyshop transactions and lines, sales transactions and lines, lay-byes and payments, and goods returns.</summary>
public class SalesExportTests : ExportTestBed
{
    [Fact]
    public async Task Buyshop_transactions_and_their_lines_are_exported_with_cashpos_ids_and_a_long_number_is_shortened()
    {
        // Seed rows 1000 and 5000 make the exported transactions start at 1001 and their lines at
        // 5001.
        await CashPosAsync("""
            INSERT INTO Buyshop_Transaction (Buyshop_Transaction_ID) VALUES (1000);
            INSERT INTO Buyshop_Trans_Line (Buyshop_Trans_Line_ID) VALUES (5000);
            """);
        await PhoenixAsync("""
            INSERT INTO main.buyshop_transactions (buyshop_transaction_id, application_user_id, created, transaction_number, buyshop_trans_type_id, buyshop_trans_status_id,
                customer_id, projected_into_stock, cashier_session_id, buyshop_stage_id, payment_method_id, linking_id, notes, capital, customer_payout)
            VALUES (2, 21, '2026-03-02 10:00+00', 'BT00012345', 'stock', 'sold', 4, '2026-03-09', 8, 'cashier', 'digital', gen_random_uuid(), 'Counter', 1200, 1200),
                   (3, 21, '2026-03-03 10:00+00', 'BT2026030300001200', 'buyback', 'redeemed', 5, '2026-03-10', 12, 'stock', 'cash_qr', gen_random_uuid(), 'Counter', NULL, 800),
                   (4, 21, '2026-03-04 10:00+00', 'BT00000004', 'stock', 'new', 5, '2026-03-11', NULL, 'buyshop', 'cash', NULL, 'Counter', NULL, 50);
            INSERT INTO main.buyshop_trans_lines (buyshop_trans_line_id, product_id, item_description, quantity, unit_price, buyer_rrp, line_total, item_condition_id,
                buyshop_transaction_id, product_category_id, product_brand_id, exclusive_cost)
            VALUES (20, 900, 'Drill', 1, 1200, 1800, 1200, 'second_hand', 2, 14, 6, 1043.48),
                   (21, 901, 'Guitar', 1, 800, 1500, 800, 'refurb', 3, 15, 7, NULL),
                   (22, 902, 'Kettle', 1, 50, 90, 50, 'new', 4, 16, 8, NULL);
            """);

        await ExportCleanlyAsync("BuyshopTransaction", "BuyshopTransLine");

        var transactions = await CashPosRowsAsync("SELECT * FROM Buyshop_Transaction WHERE Buyshop_Transaction_ID > 1000 ORDER BY Buyshop_Transaction_ID");
        Assert.Equal([1001L, 1002L], transactions.Select(t => t["Buyshop_Transaction_ID"]));
        // Transaction 2 shows the mapping. BT00012345 loses its BT prefix, stock becomes 1, sold
        // becomes 5, cashier becomes 2 and digital becomes 4. User 21 and customer 4 are kept,
        // session 8 is null because no CashierSession job runs in this call, and Store_ID is 7.
        Assert.Equal(("00012345", "1", "5", "2", "4", 21L, 4L, null, 7L), (transactions[0]["Transaction_Number"], Text(transactions[0]["Buyshop_Trans_Type_ID"]),
            Text(transactions[0]["Buyshop_Trans_Status_ID"]), Text(transactions[0]["Buyshop_Stage_ID"]), Text(transactions[0]["Payment_Method_ID"]),
            transactions[0]["System_User_ID"], transactions[0]["Seller_ID"], transactions[0]["Cashier_Session_ID"], transactions[0]["Store_ID"]));
        // Transaction 3's 18-character number is expected shortened to 13 characters. Buyback
        // becomes 2, redeemed becomes 3 and cash_qr becomes 2.
        Assert.Equal(("2026030300120", "2", "3", "2"), (transactions[1]["Transaction_Number"], Text(transactions[1]["Buyshop_Trans_Type_ID"]),
            Text(transactions[1]["Buyshop_Trans_Status_ID"]), Text(transactions[1]["Payment_Method_ID"])));

        var lines = await CashPosRowsAsync("SELECT * FROM Buyshop_Trans_Line WHERE Buyshop_Trans_Line_ID > 5000 ORDER BY Buyshop_Trans_Line_ID");
        Assert.Equal([5001L, 5002L], lines.Select(l => l["Buyshop_Trans_Line_ID"]));
        Assert.Equal((1001L, "2", 2619L, 20L, 900L, 1043.48m), (lines[0]["Buyshop_Transaction_ID"], Text(lines[0]["Item_Condition_ID"]),
            lines[0]["Product_Category_ID"], lines[0]["Product_Brand_ID"], lines[0]["Product_ID"], lines[0]["Exclusive_Cost"]));
        Assert.Equal((1002L, "4"), (lines[1]["Buyshop_Transaction_ID"], Text(lines[1]["Item_Condition_ID"])));
    }

    [Fact]
    public async Task Sales_transactions_and_lines_are_exported_with_cashpos_codes_and_a_missing_status_is_left_null()
    {
        await CashPosAsync("""
            INSERT INTO Trading_Day (Trading_Day_ID, Trading_Date) VALUES (70, '2026-01-31');
            INSERT INTO Cashier_Session (Cashier_Session_ID, Trading_Day_ID, Till_Point_ID) VALUES (400, 70, 1);
            INSERT INTO Sales_Transaction (Sales_Transaction_ID) VALUES (2000);
            INSERT INTO Sales_Transaction_Line (Sale_Transaction_Line_ID) VALUES (8000);
            """);
        // Sale 50 sits on session 9, which is exported along with day 11. Sale 51 points at
        // session 3, which has no source row.
        await PhoenixAsync("""
            INSERT INTO main.trading_days (trading_day_id, trading_date) VALUES (11, '2026-03-02');
            INSERT INTO main.cashier_sessions (cashier_session_id, trading_day_id) VALUES (9, 11);
            INSERT INTO main.sales_transactions (sales_transaction_id, created, cashier_session_id, transaction_number, customer_id, transaction_total,
                sales_transaction_type_id, sales_status_id, discount_authorizer_id)
            VALUES (50, '2026-03-02 11:00+00', 9, 'S-50', 4, 99.99, 'wholesale', 'parked', 77),
                   (51, '2026-03-02 12:00+00', 3, 'S-51', 4, 10, 'retail', NULL, NULL);
            UPDATE main.sales_transactions SET completed = '2026-03-02 12:30+00' WHERE sales_transaction_id = 50;
            INSERT INTO main.sales_transaction_lines (sale_transaction_line_id, product_id, quantity, rpp, sales_transaction_id, serial_number, stock_item_id, is_vat)
            VALUES (70, 900, 1, 99.99, 50, 'SN,12345', 4000, true),
                   (71, 901, 2, 5, 51, 'ABCDEFGHIJ,ABCDEFGHIJ,ABCDEFGHIJ,ABCDEFGHIJ,ABCDEFGHIJ,X', NULL, false);
            """);

        // The parent jobs come first, so each later job can use the IDs the earlier one assigned:
        // day 11 becomes 71, session 9 becomes 401 and sale 50 becomes 2001.
        await ExportCleanlyAsync("Trading_Day", "CashierSession", "SalesTransaction", "SalesTransactionLine");

        var sales = await CashPosRowsAsync("SELECT * FROM Sales_Transaction WHERE Sales_Transaction_ID > 2000 ORDER BY Sales_Transaction_ID");
        Assert.Equal([2001L, 2002L], sales.Select(s => s["Sales_Transaction_ID"]));
        // For sale 50, session 9 becomes 401, wholesale becomes 2 and parked becomes 6. Discount
        // authorizer 77 and the total are copied, and Store_ID is 7.
        Assert.Equal((401L, "2", "6", 77L, 99.99m, 7L), (sales[0]["Cashier_Session_ID"], Text(sales[0]["Sales_Transaction_Type_ID"]), Text(sales[0]["Sales_Status_ID"]),
            sales[0]["Discount_Authorizer_ID"], sales[0]["Transaction_Total"], sales[0]["Store_ID"]));
        // For sale 51, retail becomes 1, a NULL status stays null, and the unknown session 3 is
        // expected as null.
        Assert.Equal(("1", null, null), (Text(sales[1]["Sales_Transaction_Type_ID"]), sales[1]["Sales_Status_ID"], sales[1]["Cashier_Session_ID"]));

        var lines = await CashPosRowsAsync("SELECT * FROM Sales_Transaction_Line WHERE Sale_Transaction_Line_ID > 8000 ORDER BY Sale_Transaction_Line_ID");
        // Commas are removed from serial numbers, so SN,12345 becomes SN12345.
        Assert.Equal((2001L, "SN12345", 4000L, true), (lines[0]["Sales_Transaction_ID"], lines[0]["Serial_Number"], lines[0]["Stock_Item_ID"], lines[0]["is_Vat"]));
        // The second serial is 51 characters once its five commas are gone, and it is expected to
        // equal its first 49 characters. Quantity 2 is copied.
        Assert.Equal((2002L, "ABCDEFGHIJABCDEFGHIJABCDEFGHIJABCDEFGHIJABCDEFGHI", 2L), (lines[1]["Sales_Transaction_ID"], lines[1]["Serial_Number"], lines[1]["Quantity"]));
    }

    [Fact]
    public async Task Lay_byes_and_their_payments_are_exported_and_a_missing_identity_type_is_left_null()
    {
        // With floors 600 and 650, the lay-byes become 601 and 602 and the payment becomes 651.
        await CashPosAsync("""
            INSERT INTO Lay_Bye (Lay_Bye_ID) VALUES (600);
            INSERT INTO Lay_Bye_Payment (Lay_Bye_Payment_ID) VALUES (650);
            """);
        // Lay-bye 31 has a NULL identity_type_id and sales_transaction_id. Payment 40 belongs to
        // it and names cashier session 9, which is not exported in this call.
        await PhoenixAsync("""
            INSERT INTO main.lay_byes (lay_bye_id, stock_item_id, customer_id, purchase_amount, inception_date, expiry_date, contract_number, approved_by_id,
                identity_type_id, lay_bye_status_id, sales_transaction_id)
            VALUES (30, 4000, 4, 2500, '2026-03-02 10:00+00', '2026-06-02 10:00+00', 'LB-30', 21, 'driver_license', 'closed', 50),
                   (31, 4001, 5, 300, '2026-03-03 10:00+00', '2026-06-03 10:00+00', 'LB-31', 21, NULL, 'expired', NULL);
            INSERT INTO main.lay_bye_payments (lay_bye_payment_id, date_paid, amount_paid, cashier_session_id, lay_bye_id, refunded)
            VALUES (40, '2026-03-04 10:00+00', 250, 9, 31, false);
            """);

        await ExportCleanlyAsync("LayBye", "LayByePayment");

        var layByes = await CashPosRowsAsync("SELECT * FROM Lay_Bye WHERE Lay_Bye_ID > 600 ORDER BY Lay_Bye_ID");
        // For lay-bye 30, driver_license becomes 3 and closed becomes 2. The stock item, the
        // customer and sales transaction 50 keep their source IDs, since no sales job runs, and
        // Store_ID is 7.
        Assert.Equal((601L, "3", "2", 4000L, 4L, 50L, 7L), (layByes[0]["Lay_Bye_ID"], Text(layByes[0]["Identity_Type_ID"]), Text(layByes[0]["Lay_Bye_Status_ID"]),
            layByes[0]["Stock_Item_ID"], layByes[0]["Customer_ID"], layByes[0]["Sales_Transaction_ID"], layByes[0]["Store_ID"]));
        // For lay-bye 31, the NULL identity type stays null and expired becomes 4.
        Assert.Equal((602L, null, "4", 300m), (layByes[1]["Lay_Bye_ID"], layByes[1]["Identity_Type_ID"], Text(layByes[1]["Lay_Bye_Status_ID"]), layByes[1]["Purchase_Amount"]));

        // Assert.Single fails unless exactly one payment row was written above the floor.
        var payment = Assert.Single(await CashPosRowsAsync("SELECT * FROM Lay_Bye_Payment WHERE Lay_Bye_Payment_ID > 650"));
        // The payment's lay_bye_id 31 becomes 602 and session 9 becomes null. The amount and the
        // refunded flag are copied.
        Assert.Equal((651L, 602L, null, 250m, false), (payment["Lay_Bye_Payment_ID"], payment["Lay_Bye_ID"], payment["Cashier_Session_ID"], payment["Amount_Paid"], payment["Refunded"]));
    }

    [Fact]
    public async Task Goods_returns_are_exported_with_cashpos_codes_and_a_missing_reimbursement_type_is_left_null()
    {
        // With floor 700, the two returns become 701 and 702.
        await CashPosAsync("INSERT INTO Goods_Return (Goods_Return_ID) VALUES (700)");
        // Here return_action_id is given as a number, while the other type columns are words.
        await PhoenixAsync("""
            INSERT INTO main.goods_returns (goods_return_id, created, customer_id, packaging_type_id, return_action_id, stock_item_id, product_action_id,
                authoriser_id, cashier_session_id, reimbursement_type_id, amount_disbursed, sales_transaction_line_id, refundlater)
            VALUES (60, '2026-03-05 10:00+00', 4, 'bubble_wrap', 2, 4000, 'scrap', 21, 9, 'exchange', 99.99, 70, false),
                   (61, '2026-03-06 10:00+00', 5, 'paper_bag', 4, 4001, 'returned', 21, 9, NULL, NULL, 71, NULL);
            """);

        await ExportCleanlyAsync("GoodsReturn");

        var returns = await CashPosRowsAsync("SELECT * FROM Goods_Return WHERE Goods_Return_ID > 700 ORDER BY Goods_Return_ID");
        Assert.Equal((701L, "3", "2", "2", "2", 70L, 7L), (returns[0]["Goods_Return_ID"], Text(returns[0]["Packaging_Type_ID"]), Text(returns[0]["Return_Action_ID"]),
            Text(returns[0]["Product_Action_ID"]), Text(returns[0]["ReImbursement_Type_ID"]), returns[0]["Sales_Transaction_Line_ID"], returns[0]["Store_ID"]));
        // For return 61, paper_bag becomes 2, action 4 stays 4 and returned becomes 4. The NULL
        // reimbursement type stays null, and session 9, not exported in this call, becomes null.
        Assert.Equal((702L, "2", "4", "4", null, null), (returns[1]["Goods_Return_ID"], Text(returns[1]["Packaging_Type_ID"]), Text(returns[1]["Return_Action_ID"]),
            Text(returns[1]["Product_Action_ID"]), returns[1]["ReImbursement_Type_ID"], returns[1]["Cashier_Session_ID"]));
    }
}
