/*
 * Creates the ICA model and configuration for a project module. The module's major version picks
 * ICAISPModel10, 20 or 30; any other version returns null. The configuration is built for that
 * model, cast to ICAISPModel.
 */
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.ProjectItems;

namespace IcaCore
{
    #region IcaCoreLoader

    ///<summary>IcaCoreLoader</summary>
    public class IcaCoreLoader : CoreLoader
    {
        ///<inheritdoc/>
        public override ISPBaseModel CreateModel(ProjectItemModule module)
        {
            ICAISPModel icaModel = null;
            switch (module.Version.Major)
            {
                case 1:
                    icaModel = new ICAISPModel10(module);
                    break;
                case 2:
                    icaModel = new ICAISPModel20(module);
                    break;
                case 3:
                    icaModel = new ICAISPModel30(module);
                    break;
            }
            return icaModel;
        }

        ///<inheritdoc/>
        public override ISPConfiguration CreateConfiguration(ISPBaseModel model)
        {
            // The as-cast passes null to ICAConfiguration when the model is not an ICAISPModel.
            return new ICAConfiguration(model as ICAISPModel);
        }
    }

    #endregion
}
