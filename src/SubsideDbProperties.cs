/*
 * Static, mutable table prefix and schema that model configuration reads, as the test shows.
 */
namespace Zalvotia.Iot.Subside;

public static class SubsideDbProperties
{
    public static string DbTablePrefix { get; set; } = "";

    public static string DbSchema { get; set; }
}
