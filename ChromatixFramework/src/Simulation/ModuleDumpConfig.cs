/*
 * Holds the dump settings for one block module: the module itself, two boolean dump flags whose
 * setters raise PropertyChanged notifications, and a list of partial-dump tags. EnableDump and
 * ResetDump edit that tag list and keep each tag at most once. ToString turns the module name and
 * the tags into a single line of text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace ChromatixFramework.Simulation
{
    public class ModuleDumpConfig : INotifyPropertyChanged
    {
        private ISPBlockModule m_module;
        private bool debugdump = false;
        private bool intermediatedump = false;
        /// <summary>
        /// The getter returns the live list, so code outside this class can change it directly;
        /// only EnableDump checks for duplicates.
        /// </summary>
        public List<string> PartialDumpTags { get; } = new List<string>();

        public event PropertyChangedEventHandler PropertyChanged;

        public ModuleDumpConfig(ISPBlockModule module)
        {
            this.m_module = module;
        }

        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public ISPBlockModule Module
        {
            get
            {
                return m_module;
            }
            set
            {
                m_module = value;
                OnPropertyChanged("ModuleDump");
            }
        }

        public string ModuleName
        {
            get
            {
                // Reads through Module, as Pipeline does, so both assume a non-null module was
                // passed in or set.
                return Module.DisplayName;
            }
        }

        public string Pipeline
        {
            get
            {
                return Module.Pipeline.ToString();
            }
        }

        public bool DebugDump
        {
            get { return debugdump; }
            set
            {
                debugdump = value;
                OnPropertyChanged("ModuleDebugDump");
            }
        }

        public bool IntermediateDump
        {
            get { return intermediatedump; }
            set
            {
                intermediatedump = value;
                OnPropertyChanged("ModuleIntermediateDump");
            }
        }

        /// <summary>
        /// Repeated calls with the same tag and flag leave the list unchanged.
        /// </summary>
        public void EnableDump(string tag, bool enable)
        {
            if (enable)
            {
                if (!PartialDumpTags.Contains(tag))
                {
                    PartialDumpTags.Add(tag);
                }
            }
            else
            {
                if (PartialDumpTags.Count > 0 && PartialDumpTags.Contains(tag))
                {
                    PartialDumpTags.Remove(tag);
                }
            }
        }

        public void ResetDump()
        {
            PartialDumpTags.Clear();
        }

        /// <summary>
        /// For a module named "ABF" with tags "a" and "b", this builds "ABF|a-b-" and returns
        /// "ABF|a-b"; with no tags it returns "ABF".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(Module.ModuleName);
            builder.Append('|');

            foreach(string tag in PartialDumpTags)
            {
                builder.Append(tag);
                builder.Append('-');
            }

            // The length is never zero here because '|' is always appended. Dropping the last
            // character removes the '-' after the final tag, or the '|' itself when there are no
            // tags.
            if (builder.Length > 0)
                builder.Length--;

            return builder.ToString();
        }
    }
}
