/*
 * Creates the ANR module's pieces: an ANRISPModel for a project module, and an ANRConfiguration
 * bound to a model cast to ANRISPModel.
 */
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Modules;

namespace AnrCore
{
    public class AnrCoreLoader : CoreLoader
    {
        override public ISPBaseModel CreateModel(ProjectItemModule module)
        {
            return new ANRISPModel(module);
        }

        public override ISPConfiguration CreateConfiguration(ISPBaseModel model)
        {
            return new ANRConfiguration(model as ANRISPModel);
        }
    }
}
