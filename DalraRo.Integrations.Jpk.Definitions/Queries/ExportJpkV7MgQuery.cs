/*
 * Holds the year and month for the export query, with no range checks.
 */
namespace DalraRo.Integrations.Jpk.Definitions.Queries;

public class ExportJpkV7MgQuery
{
    public int Year { get; set; }

    public int Month { get; set; }
}
