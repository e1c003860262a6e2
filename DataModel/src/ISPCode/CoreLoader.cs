/*
 * Factory that builds a module's ISP model, then builds its configuration from that model. The
 * orphan variant returns null for the configuration, so callers must allow for it.
 */
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Utilities;
using DataModel.Watch;
using DataModel.Xml;
using DataModel.Xsd;

namespace DataModel.ISPCode
{
    public abstract class CoreLoader
    {
        public abstract ISPBaseModel CreateModel(ProjectItemModule module);
        public abstract ISPConfiguration CreateConfiguration(ISPBaseModel model);
    }

    public class OrphanCoreLoader : CoreLoader
    {
        public override ISPBaseModel CreateModel(ProjectItemModule module) => new ISPOrphanModel(module);
        public override ISPConfiguration CreateConfiguration(ISPBaseModel model) => null;
    }
}
