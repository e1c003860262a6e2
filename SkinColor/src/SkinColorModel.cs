namespace SkinColor
{
using RalnoZa;
using ChromatixFramework;

/// <summary>
/// Model of the SkinColor block: the region data, one entry per trigger region of the module
/// parameter.
/// </summary>
public class SkinColorModel : ChromatixModel
{
    protected SkinColorData m_data;

    public SkinColorModel()
    {
        m_data = new SkinColorData();
    }

    /// <summary>
    /// Makes sure every trigger region has its region data; the last region stays current. Does
    /// nothing while the module has no parameter.
    /// </summary>
    public override void Init()
    {
        ChromatixModule module = Module;
        Parameter root = module.ModuleParameter;
        if (root != null)
        {
            foreach (Parameter p in root.TriggerRegions)
            {
                m_data.SetCurrentTriggerParameter(p, module.GetMajorVersion(), module.GetMinorVersion(), module.GetPatchVersion());
            }
        }
    }
}
}
