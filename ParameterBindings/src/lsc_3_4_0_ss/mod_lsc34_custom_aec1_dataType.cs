/*
 * Wraps one element of a mod_lsc34_custom_aec1_data list. Its custom_aec1_trigger child is handed
 * to an ispglobalelements_ss.trigger_pt_typeClass, and its custom_aec1_data child is bound by the
 * nested custom_aec1_dataClass. That nested class keeps a list of
 * mod_lsc34_lens_position_dataTypeClass wrappers matched index for index with the elements of its
 * mod_lsc34_lens_position_data child. On every count, insert or remove it changes the node first
 * and the list second. Both classes bind in Initialize and re-raise their own node's Modified
 * event with themselves as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace lsc_3_4_0_ss
{
    /// <summary>Backing fields and properties for the class mod_lsc34_custom_aec1_dataTypeClass</summary>
    public class mod_lsc34_custom_aec1_dataTypeClass
    {
        public ispglobalelements_ss.trigger_pt_typeClass custom_aec1_trigger;
        /// <summary>
        /// Rebuilt on each bind; an earlier custom_aec1_data instance, together with its wrapper
        /// list, still refers to the old node.
        /// </summary>
        public mod_lsc34_custom_aec1_dataTypeClass.custom_aec1_dataClass custom_aec1_data;
        protected RalnoZa.Parameter m_parameter;

        public mod_lsc34_custom_aec1_dataTypeClass(RalnoZa.Parameter parameter = null)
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
          // The handler is detached from the old node before the field is overwritten, because the
          // old reference is lost after that.
          if (m_parameter != null)
          {
            m_parameter.Modified -= HeaderObject_Modified;
          }
          m_parameter = parameter;
        
          custom_aec1_trigger = new ispglobalelements_ss.trigger_pt_typeClass(m_parameter.Find("custom_aec1_trigger"));
          custom_aec1_data = new custom_aec1_dataClass(m_parameter.Find("custom_aec1_data"));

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
        /// Unlike its parent, this class holds state of its own: the wrapper list, which stays
        /// matched to the node only if it is changed through the members below.
        /// </summary>
        public class custom_aec1_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            public custom_aec1_dataClass(RalnoZa.Parameter parameter = null)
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
            
              mod_lsc34_lens_position_dataList = new List<mod_lsc34_lens_position_dataTypeClass>();
              // Skipped when the child is missing, which leaves the list empty; otherwise the
              // count setter wraps elements 0 through Count-1 in order.
              if (m_parameter.Find("mod_lsc34_lens_position_data") != null) mod_lsc34_lens_position_dataCount = (uint)m_parameter.Find("mod_lsc34_lens_position_data").Count;

              m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            private List<mod_lsc34_lens_position_dataTypeClass> mod_lsc34_lens_position_dataList;
            /// <summary>
            /// The getter counts wrappers, not node elements. In the setter, going from 4 to 2 sets
            /// the node's count to 2 and drops list entries 3 and then 2; going from 0 to 2 wraps
            /// parameter[0] and parameter[1].
            /// </summary>
            public uint mod_lsc34_lens_position_dataCount
            {
              get
              {
                return (uint)mod_lsc34_lens_position_dataList.Count;
              }
              set
              {
                RalnoZa.Parameter parameter = m_parameter["mod_lsc34_lens_position_data"]; 
                parameter.Count = (int)value;

                while (mod_lsc34_lens_position_dataList.Count > value)
                {
                  mod_lsc34_lens_position_dataList.RemoveAt(mod_lsc34_lens_position_dataList.Count - 1);
                }

                while (mod_lsc34_lens_position_dataList.Count < value)
                {
                  mod_lsc34_lens_position_dataList.Add(new mod_lsc34_lens_position_dataTypeClass(parameter[mod_lsc34_lens_position_dataList.Count]));
                }
              }
            }

            public mod_lsc34_lens_position_dataTypeClass[] mod_lsc34_lens_position_data
            {
              get
              {
                return mod_lsc34_lens_position_dataList.ToArray();
              }
            }

            /// <summary>
            /// The node insert comes first, so parameter[index] is the new element. Later wrappers
            /// keep their objects and move up one place along with their elements.
            /// </summary>
            public void mod_lsc34_lens_position_dataInsert(int index)
            {
              RalnoZa.Parameter parameter = m_parameter["mod_lsc34_lens_position_data"]; 
              parameter.Insert(index);
              mod_lsc34_lens_position_dataList.Insert(index, new mod_lsc34_lens_position_dataTypeClass(parameter[index]));
            }

            /// <summary>
            /// Removes in the same order as insert, node element first and then wrapper; the
            /// removed wrapper is dropped from the list but not unbound.
            /// </summary>
            public void mod_lsc34_lens_position_dataRemoveAt(int index)
            {
              m_parameter["mod_lsc34_lens_position_data"].RemoveAt(index);
              mod_lsc34_lens_position_dataList.RemoveAt(index);
            }
      
        } // End mod_lsc34_custom_aec1_dataTypeClass.custom_aec1_dataClass
        
    } // End mod_lsc34_custom_aec1_dataTypeClass
} // End lsc_3_4_0_ss
