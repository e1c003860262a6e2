/*
 * Binds the inherited tdl10 wrapper to the pipeline's "tdl10_ipe" node when constructed; any
 * exception during lookup or binding sets Valid false instead of propagating.
 */
using System;
using RalnoZa;

namespace tdl_1_0_0
{
public class tdl10_ipeClass: chromatix_tdl10TypeClass
{
    public const UInt16 MAJOR = 1;
    public const UInt16 MINOR = 0;
    public const UInt16 PATCH = 0;

    public tdl10_ipeClass(ParameterSet pipeline) : base(null)
    {
        m_valid = true;
        try
        {
            Parameter = pipeline["tdl10_ipe"];
        }
        catch
        {
            m_valid = false;
        }
    }

    private bool m_valid;
    public bool Valid
    {
        get { return m_valid; }
    }
}

}
