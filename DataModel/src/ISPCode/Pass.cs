/*
 * Numbers the four passes, from FULL as 0 to DC64 as 3.
 */
namespace DataModel.ISPCode
{
    public enum Pass
    {
        FULL = 0x0,
        DC4 = 0x1,
        DC16 = 0x2,
        DC64 = 0x3
    }
}
