/*
 * Factory that creates a TFISPModel for each module and a TFConfiguration for a model cast to
 * TFISPModel.
 */
using DataModel.ISPCode;
using DataModel.ProjectItems;
using DataModel.Modules;

namespace TfCore
{
    public class TfCoreLoader : CoreLoader
    {
        public override ISPBaseModel CreateModel(ProjectItemModule module) => new TFISPModel(module);
        public override ISPConfiguration CreateConfiguration(ISPBaseModel model) => new TFConfiguration(model as TFISPModel);
    }
}
