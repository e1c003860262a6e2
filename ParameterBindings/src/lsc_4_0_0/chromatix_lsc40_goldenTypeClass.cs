/*
 * Binds a node and its repeated mod_lsc40_golden_cct_data children to typed wrappers, keeping a
 * list of mod_lsc40_golden_cct_dataTypeClass objects the same length and order as the node's
 * children. Initialize subscribes to the node and fills the list. The count setter, Insert and
 * RemoveAt change the node first and the list second. The node's Modified event is re-raised with
 * this wrapper as sender.
 */
namespace lsc_4_0_0
{
    //File descriptor of chromatix_lsc40_golden.xml
    public class chromatix_lsc40_goldenTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        private System.Collections.Generic.List<mod_lsc40_golden_cct_dataTypeClass> mod_lsc40_golden_cct_dataList;
        /// <summary>
        /// Without a node nothing is built and the list stays null, so Parameter must be set before
        /// the count, array or edit members are used.
        /// </summary>
        public chromatix_lsc40_goldenTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching first means a switched-away node no longer raises this wrapper's Modified.
            // Wrappers handed out earlier stay bound to the old node, because a new list replaces
            // the old one.
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            mod_lsc40_golden_cct_dataList = new System.Collections.Generic.List<mod_lsc40_golden_cct_dataTypeClass>();
            // Routing through the count setter builds one wrapper per existing child. A missing
            // node gives zero here; the setter indexes the node by name before resizing, so it is
            // skipped then.
            if (m_parameter.Find("mod_lsc40_golden_cct_data") != null) mod_lsc40_golden_cct_dataCount = (uint)m_parameter.Find("mod_lsc40_golden_cct_data").Count;
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }
        public uint mod_lsc40_golden_cct_dataCount
        {
            get
            {
                return (uint)(mod_lsc40_golden_cct_dataList.Count);
            }
            // The node is resized first, and both loops then follow param.Count, so the list ends
            // at the node's count. Example: with 2 wrappers, setting 5 adds wrappers for children
            // 2, 3 and 4, while setting 1 drops only the last wrapper. A value above int.MaxValue
            // turns negative in the unchecked cast.
            set
            {
                var param = m_parameter["mod_lsc40_golden_cct_data"];
                param.Count = (int)value;
                while (mod_lsc40_golden_cct_dataList.Count > param.Count)
                {
                    mod_lsc40_golden_cct_dataList.RemoveAt(mod_lsc40_golden_cct_dataList.Count - 1);
                }
                while (mod_lsc40_golden_cct_dataList.Count < param.Count)
                {
                    mod_lsc40_golden_cct_dataList.Add(new mod_lsc40_golden_cct_dataTypeClass(param[mod_lsc40_golden_cct_dataList.Count]));
                }
            }
        }
        public mod_lsc40_golden_cct_dataTypeClass[] mod_lsc40_golden_cct_data
        {
            get
            {
                // ToArray returns a copy, so changing the returned array leaves the list as it
                // was.
                return mod_lsc40_golden_cct_dataList.ToArray();
            }
        }
        public void mod_lsc40_golden_cct_dataInsert(int index)
        {
            var param = m_parameter["mod_lsc40_golden_cct_data"];
            param.Insert(index);
            mod_lsc40_golden_cct_dataList.Insert(index, new mod_lsc40_golden_cct_dataTypeClass(param[index]));
        }
        public void mod_lsc40_golden_cct_dataRemoveAt(int index)
        {
            m_parameter["mod_lsc40_golden_cct_data"].RemoveAt(index);
            mod_lsc40_golden_cct_dataList.RemoveAt(index);
        }
    }
}
