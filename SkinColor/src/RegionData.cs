namespace SkinColor
{
using RalnoZa;

/// <summary>
/// One trigger region of the SkinColor block, found by its parameter path.
/// </summary>
public class RegionData
{
    protected Parameter m_RegionParameter;
    protected string m_RegionPath;

    public RegionData()
    {
        m_RegionParameter = null;
        m_RegionPath = null;
    }

    /// <summary>
    /// A null parameter leaves the region as it was. No version-specific parameter view exists
    /// for this block, so every version keeps the parameter itself.
    /// </summary>
    public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
    {
        if (p != null)
        {
            m_RegionParameter = p;
        }
    }

    public string RegionPath
    {
        get { return m_RegionPath; }
        set { m_RegionPath = value; }
    }
}
}
