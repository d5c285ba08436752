using System;

namespace DalraRo.Integrations.Jpk.Definitions.Queries;

/// <summary>
/// Selects the sales invoices of one currency in a date range, and the JPK_FA version ("v1".."v4")
/// of the export.
/// </summary>
public class ExportJpkFaQuery
{
    public int CurrencyId { get; set; }

    public string CurrencySymbol { get; set; }

    public DateTime DateFrom { get; set; }

    public DateTime DateTo { get; set; }

    public string ExportVersion { get; set; }
}
