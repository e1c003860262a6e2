/*
 * Creates the MF model and its configuration for a module; a model that is not an MFISPModel
 * reaches MFConfiguration as null.
 */
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;

namespace MfCore
{
    public class MfCoreLoader: CoreLoader
    {
        public override ISPBaseModel CreateModel(ProjectItemModule module) => new MFISPModel(module);
        public override ISPConfiguration CreateConfiguration(ISPBaseModel model) => new MFConfiguration(model as MFISPModel);
	}
}
