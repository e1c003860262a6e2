/*
 * Handler signatures for reporting a new Pass, Threshold or Filter value.
 */
namespace DataModel.ISPCode
{
    public delegate void PassChangedEventHandler(Pass pass);
    public delegate void ThresholdChangedEventHandler(Threshold threshold);

    public delegate void FilterChangedEventHandler(Filter filter);
}
