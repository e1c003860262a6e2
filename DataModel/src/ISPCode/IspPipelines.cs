/*
 * Enumerates four ISP pipeline names, with SW_CONTROL first (value 0).
 */
namespace DataModel.ISPCode
{
    public enum IspPipelines
    {
        SW_CONTROL,
        BPS,
        IFE,
        IPE
    }
}
