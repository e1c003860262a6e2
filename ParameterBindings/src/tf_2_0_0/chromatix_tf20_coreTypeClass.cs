/*
 * Keeps a list of mod_tf20_lens_posn_dataTypeClass wrappers matched one-to-one, by index, with the
 * elements of the node's "mod_tf20_lens_posn_data" collection child. Initialize fills the list
 * through the Count setter, and Insert and RemoveAt change the node first and the list second, so
 * both keep the same order.
 */
namespace tf_2_0_0
{
    public class chromatix_tf20_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;
        private System.Collections.Generic.List<mod_tf20_lens_posn_dataTypeClass> mod_tf20_lens_posn_dataList;
        public chromatix_tf20_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter!=null)
                Initialize(parameter);
        }
        public RalnoZa.Parameter Parameter
        {
            get {return m_parameter;}
            set {Initialize(value);}
        }
        public event System.EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            m_parameter = parameter;
            mod_tf20_lens_posn_dataList = new System.Collections.Generic.List<mod_tf20_lens_posn_dataTypeClass>();
            // Setting Count to the node's own count leaves the node's size as it is and grows the
            // empty list by one wrapper per element; 3 elements, for example, give wrappers for
            // p[0], p[1] and p[2]. Without the child, the list stays empty.
            if (m_parameter.Find("mod_tf20_lens_posn_data")!=null) this.mod_tf20_lens_posn_dataCount = (uint)m_parameter.Find("mod_tf20_lens_posn_data").Count;
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified!=null)
                this.Modified(this, new System.EventArgs());
        }
        public uint mod_tf20_lens_posn_dataCount
        {
            get {return (uint)mod_tf20_lens_posn_dataList.Count;}
            set
            {
                var p = m_parameter["mod_tf20_lens_posn_data"];
                // The loops compare against p.Count read back after this assignment, so the list
                // follows whatever count the node ends with. Under the default unchecked cast, a
                // value above int.MaxValue becomes negative.
                p.Count = (int)value;
                while (mod_tf20_lens_posn_dataList.Count > p.Count)
                    mod_tf20_lens_posn_dataList.RemoveAt(mod_tf20_lens_posn_dataList.Count-1);
                while (mod_tf20_lens_posn_dataList.Count < p.Count)
                    mod_tf20_lens_posn_dataList.Add(new mod_tf20_lens_posn_dataTypeClass(p[mod_tf20_lens_posn_dataList.Count]));
            }
        }
        public  mod_tf20_lens_posn_dataTypeClass[] mod_tf20_lens_posn_data
        {
            // Returns a copy of the list, so resizing the array changes nothing; its elements,
            // however, are the live wrappers.
            get {return mod_tf20_lens_posn_dataList.ToArray();}
        }
        public void mod_tf20_lens_posn_dataInsert(int index)
        {
            var p = m_parameter["mod_tf20_lens_posn_data"];
            p.Insert(index);
            mod_tf20_lens_posn_dataList.Insert(index, new mod_tf20_lens_posn_dataTypeClass(p[index]));
        }
        public void mod_tf20_lens_posn_dataRemoveAt(int index)
        {
            m_parameter["mod_tf20_lens_posn_data"].RemoveAt(index);
            mod_tf20_lens_posn_dataList.RemoveAt(index);
        }
    }
}
