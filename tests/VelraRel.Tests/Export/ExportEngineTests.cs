using CashPosExport.Interfaces;

namespace VelraRel.Tests.Export;

public class ExportEngineTests : ExportTestBed
{
    [Fact]
    public async Task Resequenced_ids_continue_after_the_last_cashpos_row_and_reach_the_dependent_mapping()
    {
        await CashPosAsync("INSERT INTO Seller (Seller_ID, First_Name) VALUES (500, 'Existing'); INSERT INTO Sales_Transaction (Sales_Transaction_ID) VALUES (80)");
        await PhoenixAsync("""
            INSERT INTO main.customers (customer_id, first_name, created) VALUES (7, 'Ayanda', '2026-03-02'), (8, 'Pieter', '2026-03-03'), (9, 'Sipho', '2026-03-04');
            INSERT INTO main.sales_transactions (sales_transaction_id, created, cashier_session_id, transaction_number, customer_id) VALUES (31, '2026-03-05', 1, 'S31', 8);
            """);

        var failed = await ExportAsync("Customers", "SalesTransaction");

        Assert.Empty(failed);
        var sellers = await CashPosRowsAsync("SELECT Seller_ID, First_Name FROM Seller ORDER BY Seller_ID");
        Assert.Equal([500L, 501L, 502L, 503L], sellers.Select(r => r["Seller_ID"]));
        Assert.Equal("Pieter", sellers[2]["First_Name"]);
        var sale = Assert.Single(await CashPosRowsAsync("SELECT * FROM Sales_Transaction WHERE Sales_Transaction_ID = 81"));
        Assert.Equal(502L, sale["Client_ID"]);
        var customers = (IStatistics)Mappings[0];
        Assert.Equal((3, 3, 2, 2), (customers.TotalRecords, customers.TotalRecordsInserted, customers.TotalPages, customers.PagesProcessed));
    }
}
