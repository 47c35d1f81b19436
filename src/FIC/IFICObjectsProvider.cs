/*
 * Declares reads of a contractor's workspaces and charts, filtered by a filter string;
 * GetChartsWithPivots is the only variant that takes no int flag.
 */
namespace Zenlanix.Fleet.Services.FIC
{
    public interface IFICObjectsProvider {

        WorkSpaceInfo[] GetWorkSpaces(string contractorid, string filter, bool includepivots, int flag);
        ChartInfo[] GetCharts(string contractorid, string filter, int flag);
        ChartInfo[] GetChartsWithPivots(string contractorid, string filter);
    }
}
