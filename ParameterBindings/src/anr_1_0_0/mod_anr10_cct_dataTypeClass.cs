/*
 * Wraps a node holding a trigger and a cct_data child, and cct_data exposes mod_anr10_pass_data, a
 * read-only indexed view of element wrappers. Unlike the list-based levels beside it, the
 * pass-data view caches nothing. Its count is read from the node on each call, and each index
 * access builds a fresh mod_anr10_pass_dataTypeClass. Initialize rebuilds the child wrappers and
 * moves the Modified subscription to the new node.
 */
using RalnoZa;
using System;

namespace anr_1_0_0
{
public class mod_anr10_cct_dataTypeClass
{
    public ispglobalelements. trigger_pt_typeClass cct_trigger;
    public cct_dataClass cct_data;

    protected Parameter m_parameter;
    public mod_anr10_cct_dataTypeClass(Parameter parameter = null)
    {
      m_parameter = null;
      if (parameter != null)
        Initialize(parameter);
    }
    public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
    public event EventHandler Modified;
    void Initialize(Parameter parameter)
    {
        if (m_parameter != null)
        m_parameter.Modified -= HeaderObject_Modified;
      m_parameter = parameter;
      cct_trigger = new ispglobalelements. trigger_pt_typeClass(m_parameter.Find("cct_trigger"));
      cct_data = new cct_dataClass(m_parameter.Find("cct_data"));
      m_parameter.Modified += HeaderObject_Modified;
    }
    void HeaderObject_Modified(object sender, EventArgs e)
    {
      if (Modified != null)
        Modified(this, new EventArgs());
    }
    public class cct_dataClass
    {
        public mod_anr10_pass_dataClass mod_anr10_pass_data;

        protected Parameter m_parameter;
        public cct_dataClass(Parameter parameter = null)
        {
          m_parameter = null;
          if (parameter != null)
            Initialize(parameter);
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            m_parameter.Modified -= HeaderObject_Modified;
          m_parameter = parameter;
          mod_anr10_pass_data = new mod_anr10_pass_dataClass(m_parameter.Find("mod_anr10_pass_data"));
          m_parameter.Modified += HeaderObject_Modified;
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
          if (Modified != null)
            Modified(this, new EventArgs());
        }
        /// <summary>
        /// Read from the node on every call, so it follows changes made directly on the node
        /// without any resync step.
        /// </summary>
        public uint mod_anr10_pass_dataCount { get { return (uint)m_parameter["mod_anr10_pass_data"].Count; } }
        public class mod_anr10_pass_dataClass
        {
            protected Parameter m_parameter;
            /// <summary>
            /// Stores the node as given, with no null check and no Modified subscription.
            /// </summary>
            public mod_anr10_pass_dataClass(Parameter parameter)
            {
              m_parameter = parameter;
            }
            /// <summary>
            /// Each access constructs a new wrapper, so two reads of the same index give different
            /// objects, each subscribed to that element's Modified event.
            /// </summary>
            public mod_anr10_pass_dataTypeClass this[int index]
            {
              get
              {
                return new mod_anr10_pass_dataTypeClass(m_parameter[index]);
              }
            }
            public Parameter Parameter { get { return m_parameter; } }
        }
    }
}


}
