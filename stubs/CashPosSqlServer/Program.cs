// Stand-in for the store's CashPos SQL Server (no SQL Server runs here): serves a SQLite file over TDS on loopback.
// Usage: CashPosSqlServer <port> <database file>
using CashPosSqlServer;

// Default 14330, unlike SQL Server's 1433.
var port = args.Length > 0 ? int.Parse(args[0]) : 14330;
var databaseFile = args.Length > 1 ? args[1] : "cashpos.db";

await using var server = new TdsServer(databaseFile);
server.Start(port);
Console.WriteLine($"CashPos SQL Server stand-in listening on 127.0.0.1:{server.Port}, data in {Path.GetFullPath(databaseFile)}. Ctrl+C stops it.");

var stopped = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stopped.TrySetResult(); };
await stopped.Task;
