using System.Collections.Generic;
using System.Reflection;

namespace DataModel.Simulator
{
    /// <summary>
    /// The simulator dump switches of one dump type: every public bool property is one switch,
    /// named as the simulator's dump tag. Every dump type dumps the module's input and output,
    /// which the simulator results read; modules derive to add their intermediate dumps.
    /// </summary>
    public class SimulatorDumpItem
    {
        public DumpType Type { get; }
        public bool Input { get; set; }
        public bool Output { get; set; }

        protected internal SimulatorDumpItem(DumpType type)
        {
            Type = type;
            Input = true;
            Output = true;
        }

        /// <summary>
        /// Switch name and state of each public bool property, derived ones included.
        /// </summary>
        public Dictionary<string, bool> GetDump()
        {
            var dump = new Dictionary<string, bool>();
            foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.PropertyType == typeof(bool) && property.CanRead && property.GetIndexParameters().Length == 0)
                    dump[property.Name] = (bool)property.GetValue(this, null);
            }
            return dump;
        }
    }
}
