/*
 * Wraps one element of a mod_lsc34_lens_position_data list in the same way
 * mod_lsc34_custom_aec1_dataTypeClass wraps its own. The trigger child goes to an
 * ispglobalelements_ss.trigger_pt_typeClass and the data child to the nested
 * lens_position_dataClass. The nested class mirrors the elements of its mod_lsc34_drc_gain_data
 * child as a list of mod_lsc34_drc_gain_dataTypeClass wrappers, updated node first and list
 * second, so list position i wraps node element i. Events travel only one level: each class
 * re-raises its own node's Modified with itself as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace lsc_3_4_0_ss
{
    /// <summary>Backing fields and properties for the class mod_lsc34_lens_position_dataTypeClass</summary>
    public class mod_lsc34_lens_position_dataTypeClass
    {
        public ispglobalelements_ss.trigger_pt_typeClass lens_position_trigger;
        /// <summary>
        /// Replaced on every bind; code holding the earlier lens_position_data, or arrays taken
        /// from it, still refers to the old node.
        /// </summary>
        public mod_lsc34_lens_position_dataTypeClass.lens_position_dataClass lens_position_data;
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// With the default null argument nothing is bound, and both child fields stay null until
        /// Parameter is set.
        /// </summary>
        public mod_lsc34_lens_position_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
          if (m_parameter != null)
          {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
        
          lens_position_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("lens_position_trigger"));
          lens_position_data = new lens_position_dataClass(m_parameter.Find("lens_position_data"));

          m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Its wrapper list is its only state besides the node. Edits made to the node's
        /// mod_lsc34_drc_gain_data child by other code are not picked up until the next bind.
        /// </summary>
        public class lens_position_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            public lens_position_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            public event EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
              if (m_parameter != null)
              {
                m_parameter.Modified -= HeaderObject_Modified;
              }
              m_parameter = parameter;
            
              mod_lsc34_drc_gain_dataList = new List<mod_lsc34_drc_gain_dataTypeClass>();
              // When the node has no such child the count is 0; the setter reads the child through
              // the indexer, so it is skipped then.
              if (m_parameter.Find("mod_lsc34_drc_gain_data") != null) mod_lsc34_drc_gain_dataCount = (uint)m_parameter.Find("mod_lsc34_drc_gain_data").Count;

              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            private List<mod_lsc34_drc_gain_dataTypeClass> mod_lsc34_drc_gain_dataList;
            /// <summary>
            /// The getter reports the wrappers held, not the node's elements; the two match only
            /// while all edits go through this class.
            /// </summary>
            public uint mod_lsc34_drc_gain_dataCount
            {
              get
              {
                return (uint)mod_lsc34_drc_gain_dataList.Count;
              }
              set
              {
                RalnoZa.Parameter parameter = m_parameter["mod_lsc34_drc_gain_data"]; 
                // The node is resized first so every parameter[i] wrapped by the loop below
                // exists. For example, going from 1 to 3 gives elements 1 and 2 new wrappers,
                // while wrapper 0 is kept as it is.
                parameter.Count = (int)value;

                while (mod_lsc34_drc_gain_dataList.Count > value)
                {
                  mod_lsc34_drc_gain_dataList.RemoveAt(mod_lsc34_drc_gain_dataList.Count - 1);
                }

                while (mod_lsc34_drc_gain_dataList.Count < value)
                {
                  mod_lsc34_drc_gain_dataList.Add(new mod_lsc34_drc_gain_dataTypeClass(parameter[mod_lsc34_drc_gain_dataList.Count]));
                }
              }
            }

            /// <summary>
            /// A snapshot: later count, insert or remove calls do not change an array already
            /// returned.
            /// </summary>
            public mod_lsc34_drc_gain_dataTypeClass[] mod_lsc34_drc_gain_data
            {
              get
              {
                return mod_lsc34_drc_gain_dataList.ToArray();
              }
            }

            /// <summary>
            /// The index must lie in 0..Count for both the node and the list. The node insert runs
            /// first, so parameter[index] is the new element when its wrapper is made.
            /// </summary>
            public void mod_lsc34_drc_gain_dataInsert(int index)
            {
              RalnoZa.Parameter parameter = m_parameter["mod_lsc34_drc_gain_data"]; 
              parameter.Insert(index);
              mod_lsc34_drc_gain_dataList.Insert(index, new mod_lsc34_drc_gain_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes the node element and then the wrapper at the same index, so later wrappers
            /// stay matched as both shift down by one.
            /// </summary>
            public void mod_lsc34_drc_gain_dataRemoveAt(int index)
            {
              m_parameter["mod_lsc34_drc_gain_data"].RemoveAt(index);
              mod_lsc34_drc_gain_dataList.RemoveAt(index);
            }
      
        } // End mod_lsc34_lens_position_dataTypeClass.lens_position_dataClass
        
    } // End mod_lsc34_lens_position_dataTypeClass
} // End lsc_3_4_0_ss
