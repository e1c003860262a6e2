/*
 * Binds one parameter node and keeps a list of mod_lsc35_golden_cct_dataTypeClass wrappers, one
 * for each child of its "mod_lsc35_golden_cct_data" entry, in the same order. Binding through the
 * constructor or the Parameter setter runs Initialize. Initialize moves the Modified subscription
 * to the new node and rebuilds the list through the count setter. Insert, RemoveAt and the count
 * setter each change the node first and the list second, so index i in both refers to the same
 * child.
 */
namespace lsc_3_5_0
{

    public class chromatix_lsc35_goldenTypeClass
    {
        /// <summary>
        /// Stays null when the constructor gets no parameter; in that case the list is never
        /// created either.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;

        private System.Collections.Generic.List<mod_lsc35_golden_cct_dataTypeClass> mod_lsc35_golden_cct_dataList;

        public chromatix_lsc35_goldenTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {

            // Unhooking the old node keeps a rebound wrapper from relaying changes made to a node
            // it no longer represents.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            // The list starts empty, so the count setter only adds. Three existing children give
            // wrappers for param[0], param[1] and param[2]; a missing entry leaves the list empty.
            mod_lsc35_golden_cct_dataList = new System.Collections.Generic.List<mod_lsc35_golden_cct_dataTypeClass>();
            if (m_parameter.Find("mod_lsc35_golden_cct_data") != null)
                mod_lsc35_golden_cct_dataCount = (uint)m_parameter.Find("mod_lsc35_golden_cct_data").Count;

            m_parameter.Modified += HeaderObject_Modified;


        }

        /// <summary>
        /// Re-raises the node's change with this wrapper as sender. The wrappers in the list are
        /// not subscribed here.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public uint mod_lsc35_golden_cct_dataCount
        {
            get { return (uint)mod_lsc35_golden_cct_dataList.Count; }
            set
            {
                // param.Count is set before the loops, and the loops follow whatever the node then
                // reports. Shrinking from 3 to 1 drops the wrappers at 2 and then 1. Growing from
                // 1 to 3 adds wrappers for param[1] and param[2], using the list's own count as
                // the next index.
                var param = m_parameter["mod_lsc35_golden_cct_data"];
                param.Count = (int)value;
                while (mod_lsc35_golden_cct_dataList.Count > param.Count)
                {
                    mod_lsc35_golden_cct_dataList.RemoveAt(mod_lsc35_golden_cct_dataList.Count - 1);
                }
                while (mod_lsc35_golden_cct_dataList.Count < param.Count)
                {
                    mod_lsc35_golden_cct_dataList.Add(new mod_lsc35_golden_cct_dataTypeClass(param[mod_lsc35_golden_cct_dataList.Count]));
                }
            }
        }
        public mod_lsc35_golden_cct_dataTypeClass[] mod_lsc35_golden_cct_data
        {
            // Returns a copy, so an array taken earlier does not show later inserts or removals.
            get { return mod_lsc35_golden_cct_dataList.ToArray(); }
        }
        public void mod_lsc35_golden_cct_dataInsert(int index)
        {
            var param = m_parameter["mod_lsc35_golden_cct_data"];
            // The node gains the child first, so param[index] is the new element that the wrapper
            // binds to.
            param.Insert(index);
            mod_lsc35_golden_cct_dataList.Insert(index, new mod_lsc35_golden_cct_dataTypeClass(param[index]));
        }
        public void mod_lsc35_golden_cct_dataRemoveAt(int index)
        {
            m_parameter["mod_lsc35_golden_cct_data"].RemoveAt(index);
            mod_lsc35_golden_cct_dataList.RemoveAt(index);
        }
    }
}
