/*
 * Moves a model's reserve and core region parameters between the model and two XML files.
 * ReadOutput parses each file into the model, and Save writes the current value trees back out;
 * each part is handled only when the model has it.
 */
using System.IO;
using System.Runtime.Remoting;
using System.Xml.Linq;
using DataModel.Modules;
using DataModel.ProjectItems;
using DataModel.Utilities;
using DataModel.Watch;
using DataModel.Xml;
using DataModel.Xsd;
using DataModel.ISPCode;

namespace DataModel.Autotune
{
    public class AutotuneRef
    {
        public AutotuneRef(ISPBaseModel model)
        {
            Model = model;
        }

        public ISPBaseModel Model { get; }

        /// <summary>
        /// When Reserve or Core is null, `?.` also skips evaluating the argument, so that file is
        /// never read or parsed.
        /// </summary>
        public virtual void ReadOutput(string reservePath, string regionPath)
        {
            Model.ModuleData.Reserve?.SetElements(XElement.Parse(File.ReadAllText(reservePath)));
            Model.ModuleData.Core?.Region.SetElements(XElement.Parse(File.ReadAllText(regionPath)));
        }

        public virtual void Save(string reservePath, string regionPath)
        {
            if (Model.ModuleData.Reserve != null)
            {
                // Writes the value tree of the reserve's parent, not just the reserve node.
                File.WriteAllText(reservePath, Model.ModuleData.Reserve.Parent.ValueTree);
            }

            if (Model.ModuleData.Core != null)
            {
                File.WriteAllText(regionPath, Model.ModuleData.Core.Region.ValueTree);
            }
        }
    }
}
