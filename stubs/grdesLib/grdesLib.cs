// Stand-in for grdesLib, the COM interop of the Grid++Report designer: only the selection kinds the code reads.
namespace grdesLib
{
    public enum GRSelectionObjectType
    {
        mstBand = 1,
        mstGroup = 2
    }
}
