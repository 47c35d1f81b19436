namespace Zenlanix.Fleet.Services.Inspection
{
    /// <summary>
    /// A full inspection report; holds nothing more than its list row yet.
    /// </summary>
    public class InspectReportInfo : InspectReportItem
    {
    }

    /// <summary>
    /// The list row of an asset inspection, as TeamInspectItem is of a person inspection.
    /// </summary>
    public class AssetInspectItem : TeamInspectItem
    {
    }
}
