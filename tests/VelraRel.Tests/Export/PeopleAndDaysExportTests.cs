/*
 * Tests that seed rows on both sides with CashPosAsync and PhoenixAsync, run named export jobs
 * with ExportCleanlyAsync, then read the CashPosAsync side back with CashPosRowsAsync and compare
 * columns. Each test first inserts a target row with a known highest ID, and the read-back query
 * keeps only rows above it, so the seed rows drop out. Where two jobs run in one call, the job
 * whose rows the second refers to is named first, such as SystemUsers before Trading_Day or
 * Trading_Day before CashierSession.
 */
namespace VelraRel.Tests.Export;

/// <summary>The jobs of users, customers, trading days and cashier sessions.</summary>
public class PeopleAndDaysExportTests : ExportTestBed
{
    [Fact]
    public async Task Users_become_system_users_with_cashpos_codes_and_a_missing_preferred_name_becomes_empty()
    {
        // The admin row with ID 1 stands for the existing target users, and the query below reads
        // only IDs above it.
        await CashPosAsync("INSERT INTO System_User (System_User_ID, Login_Name) VALUES (1, 'admin')");
        await PhoenixAsync("""
            INSERT INTO authentication.asp_net_users (id, oldlogin_name, first_name, surname, user_salutation, user_identity_type, id_number, gender, marital_status, ethnicity, preferred_name, gp_percentage)
            VALUES (21, 'sipho', 'Sipho', 'Dlamini', 'mr', 'south_african_id', '8001015009087', 'male', 'married', 'asian', 'Sipho', 12.5),
                   (22, 'anna', 'Anna', 'van der Merwe', 'dr', 'passport', 'A1234567', 'female', 'widow', 'white', NULL, NULL);
            """);

        await ExportCleanlyAsync("SystemUsers");

        var users = await CashPosRowsAsync("SELECT * FROM System_User WHERE System_User_ID > 1 ORDER BY System_User_ID");
        // Source IDs 21 and 22 carry over unchanged, unlike the other jobs in this file, where new
        // rows are numbered after the highest existing target ID.
        Assert.Equal([21L, 22L], users.Select(u => u["System_User_ID"]));
        // User 21 gives a worked mapping: mr becomes 1, south_african_id becomes 4, male becomes
        // 1, married becomes 2 and asian becomes 1.
        Assert.Equal(("1", "4", "1", "2", "1"), (Text(users[0]["Salutation_ID"]), Text(users[0]["Identity_Type_ID"]), Text(users[0]["Gender_Code"]), Text(users[0]["Marital_Status_ID"]), Text(users[0]["Ethnicity_ID"])));
        // For user 22, dr becomes 5, passport becomes 1, female becomes 0, widow becomes 3 and
        // white becomes 4. Some of the same words get different codes in the Customers job below.
        Assert.Equal(("5", "1", "0", "3", "4"), (Text(users[1]["Salutation_ID"]), Text(users[1]["Identity_Type_ID"]), Text(users[1]["Gender_Code"]), Text(users[1]["Marital_Status_ID"]), Text(users[1]["Ethnicity_ID"])));
        // A NULL preferred_name is expected as an empty string, not as null.
        Assert.Equal(("Sipho", ""), (users[0]["Preferred_Name"], users[1]["Preferred_Name"]));
        Assert.Equal(12.5m, users[0]["GP_Percentage"]);
        // Login_Name comes from oldlogin_name, and Store_ID and AccountType are both expected as 1
        // for this job.
        Assert.Equal(("sipho", 1L, 1L), (users[0]["Login_Name"], users[0]["Store_ID"], users[0]["AccountType"]));
    }

    [Fact]
    public async Task Customers_from_the_first_buyshop_date_become_sellers_with_cashpos_codes_and_a_missing_phone_stays_empty()
    {
        // Existing seller 300 sets the floor, so exported customers are numbered from 301.
        await CashPosAsync("INSERT INTO Seller (Seller_ID, First_Name) VALUES (300, 'Existing')");
        // The single buyshop transaction fixes the first buyshop date. Customer 4 was created
        // before it and should not appear, while customers 5 and 6 were created after it.
        await PhoenixAsync("""
            INSERT INTO main.buyshop_transactions (buyshop_transaction_id, application_user_id, created, transaction_number, projected_into_stock, linking_id, notes)
            VALUES (1, 1, '2026-02-15 09:00', 'BT00000001', '2026-02-22', gen_random_uuid(), 'Counter');
            INSERT INTO main.customers (customer_id, first_name, created, customer_identity_type, customer_trade_type, customer_gender, customer_tv_licence_type, telephone, sms_opt_out)
            VALUES (4, 'Before', '2026-02-01', 'south_african_id', 'individual', 'male', 'none', NULL, NULL),
                   (5, 'Lerato', '2026-02-20', 'south_african_id', 'individual', 'female', 'debit_order', NULL, true),
                   (6, 'Acme Metals', '2026-03-05', 'passport', 'company', 'unknown', 'stop_order', '+27 11 555 0100', false);
            """);

        await ExportCleanlyAsync("Customers");

        var sellers = await CashPosRowsAsync("SELECT * FROM Seller WHERE Seller_ID > 300 ORDER BY Seller_ID");
        // Only two sellers come back, in creation order, which confirms that the earlier customer
        // was skipped.
        Assert.Equal(["Lerato", "Acme Metals"], sellers.Select(s => s["First_Name"]));
        // For customer 5, south_african_id becomes 2, individual becomes 1, female becomes F and
        // debit_order becomes 4. The true sms_opt_out is kept.
        Assert.Equal(("2", "1", "F", "4", true), (Text(sellers[0]["Identity_Type_ID"]), Text(sellers[0]["Customer_Type_ID"]), sellers[0]["Gender"], Text(sellers[0]["TV_Licence_Type"]), sellers[0]["SMSOptOut"]));
        // For customer 6, passport becomes 3, company becomes 2 and stop_order becomes 5. A gender
        // of unknown is expected as M.
        Assert.Equal(("3", "2", "M", "5"), (Text(sellers[1]["Identity_Type_ID"]), Text(sellers[1]["Customer_Type_ID"]), sellers[1]["Gender"], Text(sellers[1]["TV_Licence_Type"])));
        // A NULL telephone is expected to come through as null, and a present number is copied as
        // it is.
        Assert.Equal((null, "+27 11 555 0100"), (sellers[0]["Telephone"], sellers[1]["Telephone"]));
    }

    [Fact]
    public async Task Trading_days_become_cashpos_trading_days_and_a_user_without_a_mapping_falls_back_to_user_2()
    {
        // Trading day 70 sets the floor, so source days 11 and 12 should become 71 and 72 in ID
        // order.
        await CashPosAsync("""
            INSERT INTO System_User (System_User_ID, Login_Name) VALUES (1, 'admin');
            INSERT INTO Trading_Day (Trading_Day_ID, Trading_Date) VALUES (70, '2026-01-31');
            """);
        // User 21 has a source user row and user 99 on day 12 has none, which is what separates
        // the two System_User_ID outcomes.
        await PhoenixAsync("""
            INSERT INTO authentication.asp_net_users (id, oldlogin_name) VALUES (21, 'sipho');
            INSERT INTO main.trading_days (trading_day_id, application_user_id, store_id, trading_date, trading_locked, completed_date, day_end_success)
            VALUES (11, 21, 3, '2026-03-02', true, '2026-03-02 18:30:00+00', true),
                   (12, 99, 3, '2026-03-03', false, NULL, NULL);
            """);

        // SystemUsers is named first, so user 21 is exported before the days that point at it.
        await ExportCleanlyAsync("SystemUsers", "Trading_Day");

        var days = await CashPosRowsAsync("SELECT * FROM Trading_Day WHERE Trading_Day_ID > 70 ORDER BY Trading_Day_ID");
        Assert.Equal([71L, 72L], days.Select(d => d["Trading_Day_ID"]));
        // Day 11 keeps user 21 and store 3. The completion time given at offset +00 is expected as
        // a DateTime with the same clock reading.
        Assert.Equal((21L, new DateTime(2026, 3, 2), true, new DateTime(2026, 3, 2, 18, 30, 0), 3L), (days[0]["System_User_ID"], days[0]["Trading_Date"], days[0]["Trading_Locked"], days[0]["Completed_Date"], days[0]["Store_ID"]));
        // User 99 has no source user row, so System_User_ID falls back to 2. A NULL completed_date
        // stays null.
        Assert.Equal((2L, null), (days[1]["System_User_ID"], days[1]["Completed_Date"]));
    }

    [Fact]
    public async Task Cashier_sessions_take_the_cashpos_trading_day_and_session_type_and_keep_an_unmapped_user()
    {
        // Seeded day 70 and session 400 fix the floors, so the first exported day is 71 and the
        // first exported session is 401.
        await CashPosAsync("""
            INSERT INTO Trading_Day (Trading_Day_ID, Trading_Date) VALUES (70, '2026-01-31');
            INSERT INTO Cashier_Session (Cashier_Session_ID, Trading_Day_ID, Till_Point_ID) VALUES (400, 70, 1);
            """);
        // Session 8 sits on the earlier day 10 and is expected not to appear. Sessions 9 and 10,
        // both on day 11, should become 401 and 402.
        await PhoenixAsync("""
            INSERT INTO main.trading_days (trading_day_id, trading_date) VALUES (10, '2026-02-27'), (11, '2026-03-02');
            INSERT INTO main.cashier_sessions (cashier_session_id, application_user_id, trading_day_id, till_point_id, session_type_id, cash_float_total, session_start)
            VALUES (8, 21, 10, 1, 'live', 500, '2026-02-27 08:00+00'),
                   (9, 33, 11, 2, 'training', 1500.75, '2026-03-02 08:00+00'),
                   (10, 21, 11, 3, 'return', NULL, '2026-03-02 09:00+00');
            """);

        // Trading_Day runs before CashierSession, so day 11 already has its target ID 71 when the
        // sessions take it.
        await ExportCleanlyAsync("Trading_Day", "CashierSession");

        var sessions = await CashPosRowsAsync("SELECT * FROM Cashier_Session WHERE Cashier_Session_ID > 400 ORDER BY Cashier_Session_ID");
        Assert.Equal([401L, 402L], sessions.Select(s => s["Cashier_Session_ID"]));
        // Session 9 takes day 71. User 33 has no mapping and is kept as it is, training becomes 1,
        // the float is copied, and Store_ID is expected as 7.
        Assert.Equal((71L, 33L, "1", 1500.75m, 7L), (sessions[0]["Trading_Day_ID"], sessions[0]["System_User_ID"], Text(sessions[0]["Session_Type_ID"]), sessions[0]["Cash_Float_Total"], sessions[0]["Store_ID"]));
        // Session 10's type return becomes 3. Its NULL float is not asserted.
        Assert.Equal("3", Text(sessions[1]["Session_Type_ID"]));
    }
}
