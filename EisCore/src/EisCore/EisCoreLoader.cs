/*
 * Creates EIS models and configurations for the framework, choosing the model class from the
 * module's version.
 */
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Simulator;
using System;

namespace EisCore
{
    public class EisCoreLoader : DataModel.ISPCode.CoreLoader
    {
        // Creates the Data Model
        public override DataModel.ISPCode.ISPBaseModel CreateModel(ProjectItemModule module)
        {
            EISISPModel model = null;

            // Only major version 1 with minor 0, 1 or 2 gets a model; e.g. 1.3 or 2.0 returns
            // null.
            if (module.Version.Major == 1)
            {
                switch (module.Version.Minor)
                {
                    case 0:
                        model = new EISISPModel100(module);
                        break;
                    case 1:
                        model = new EISISPModel110(module);
                        break;
                    case 2:
                        model = new EISISPModel120(module);
                        break;
                }
            }
            return model;
        }

        public override ISPConfiguration CreateConfiguration(DataModel.ISPCode.ISPBaseModel model)
        {
            // If model is not an EISISPModel, the as-cast passes null to the configuration.
            return new EISConfiguration(model as EISISPModel);
        }
    }
}
