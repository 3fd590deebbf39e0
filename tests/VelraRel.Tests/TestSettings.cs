namespace VelraRel.Tests;

/// <summary>Where the tests find the PostgreSQL server that .ci/run starts: VELRAREL_TEST_PG, else this machine.</summary>
public static class TestSettings
{
    /// <summary>
    /// When the variable is unset, tests fall back to a local server.
    /// </summary>
    public static string PostgresConnectionString =>
        Environment.GetEnvironmentVariable("VELRAREL_TEST_PG") ?? "Host=localhost;Username=velrarel;Password=velrarel;Database=postgres";
}
