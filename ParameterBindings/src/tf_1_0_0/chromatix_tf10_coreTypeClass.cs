/*
 * Binds a node whose only handled content is the repeated "mod_tf10_lens_posn_data" child. It
 * keeps a list with one mod_tf10_lens_posn_dataTypeClass wrapper for each element, in matching
 * order. Initialize starts an empty list and, when the child exists, fills it by assigning the
 * child's own count to mod_tf10_lens_posn_dataCount. After that, the count setter, Insert and
 * RemoveAt change the node and the list together, so index i of the list wraps element i of the
 * node.
 */
namespace tf_1_0_0
{
    using System.ComponentModel;
    
    
    public class chromatix_tf10_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;
        
        private System.Collections.Generic.List<mod_tf10_lens_posn_dataTypeClass> mod_tf10_lens_posn_dataList;

        public chromatix_tf10_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }
        
        [Browsable(false)]
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }
        
        public event System.EventHandler Modified;
        
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.mod_tf10_lens_posn_dataList = new System.Collections.Generic.List<mod_tf10_lens_posn_dataTypeClass>();
            // When the child is missing, the list stays empty and the count reads 0.
            if (this.m_parameter.Find("mod_tf10_lens_posn_data") != null) this.mod_tf10_lens_posn_dataCount = (uint)this.m_parameter.Find("mod_tf10_lens_posn_data").Count;
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        public uint mod_tf10_lens_posn_dataCount
        {
            get
            {
                return ((uint)(this.mod_tf10_lens_posn_dataList.Count));
            }
            set
            {
                RalnoZa.Parameter parameter = this.m_parameter["mod_tf10_lens_posn_data"];
                // In the default unchecked context, a uint above int.MaxValue becomes negative
                // when cast here.
                parameter.Count = ((int)(value));
                // Existing wrappers are kept, and only the end of the list is trimmed or extended.
                // Example: with 5 wrappers and a value of 3, the wrappers at 4 and then 3 are
                // removed.
                while ((this.mod_tf10_lens_posn_dataList.Count > parameter.Count))
                {
                    this.mod_tf10_lens_posn_dataList.RemoveAt((this.mod_tf10_lens_posn_dataList.Count - 1));
                }
                while ((this.mod_tf10_lens_posn_dataList.Count < parameter.Count))
                {
                    this.mod_tf10_lens_posn_dataList.Add(new mod_tf10_lens_posn_dataTypeClass(parameter[this.mod_tf10_lens_posn_dataList.Count]));
                }
            }
        }

        [Browsable(false)]
        public mod_tf10_lens_posn_dataTypeClass[] mod_tf10_lens_posn_data
        {
            get
            {
                // Returns a new array on each call, holding the same wrapper objects as the list.
                return this.mod_tf10_lens_posn_dataList.ToArray();
            }
        }
        
        public void mod_tf10_lens_posn_dataInsert(int index)
        {
            RalnoZa.Parameter parameter = this.m_parameter["mod_tf10_lens_posn_data"];
            // The node element must exist before parameter[index] is wrapped, so the node is
            // changed first.
            parameter.Insert(index);
            this.mod_tf10_lens_posn_dataList.Insert(index, new mod_tf10_lens_posn_dataTypeClass(parameter[index]));
        }
        
        public void mod_tf10_lens_posn_dataRemoveAt(int index)
        {
            // The node is changed first, so a throw from the node's RemoveAt leaves the list
            // unchanged.
            this.m_parameter["mod_tf10_lens_posn_data"].RemoveAt(index);
            this.mod_tf10_lens_posn_dataList.RemoveAt(index);
        }
    }
}
