using System.Text.Json;
using CashPosExport;
using CashPosExport.Interfaces;

// CashPosExport [settings file]: copies Phoenix's PostgreSQL data into the store's CashPos SQL Server database.
var settingsFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "appsettings.json");
// JsonSerializer's defaults are case-sensitive, so the keys must match the property names exactly.
var settings = JsonSerializer.Deserialize<ExportSettings>(File.ReadAllText(settingsFile));

await using var dataSource = ExportHandler.BuildPhoenixDataSource(settings.PhoenixConnectionString);
var mappings = ExportHandler.AllMappings();
var failed = await new ExportHandler(settings, dataSource).RunAsync(mappings);

foreach (var mapping in mappings)
{
    var s = (IStatistics)mapping;
    Console.WriteLine($"{mapping.Key,-22} -> {mapping.TargetTableName,-22} records {s.TotalRecords,6}, inserted {s.TotalRecordsInserted,6}, pages {s.PagesProcessed}/{s.TotalPages} of {s.RecordsPerPage}, took {s.ProcessingDuration?.TotalSeconds ?? 0:0.00}s{(failed.Contains(mapping.Key) ? "  FAILED" : "")}");
}
// The exit code is 1 when any mapping failed.
return failed.Count == 0 ? 0 : 1;
