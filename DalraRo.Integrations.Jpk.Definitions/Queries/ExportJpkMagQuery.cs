/*
 * Holds a date range and depot number for the export query, unchecked.
 */
using System;

namespace DalraRo.Integrations.Jpk.Definitions.Queries;

public class ExportJpkMagQuery
{
    public DateTime DateFrom { get; set; }

    public DateTime DateTo { get; set; }

    public int DepotId { get; set; }
}
