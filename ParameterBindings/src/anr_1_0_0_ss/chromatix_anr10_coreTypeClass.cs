/*
 * Binds a RalnoZa.Parameter node and exposes its "mod_anr10_lens_posn_data" child array as a list
 * of mod_anr10_lens_posn_dataTypeClass wrappers kept in step with that array. Initialize attaches
 * the node, rebuilds the list from the array's count and subscribes to the node's Modified event,
 * which is re-raised with this wrapper as sender. Count, Insert and RemoveAt each change the node
 * first and then make the same change in the list at the same index.
 */
namespace anr_1_0_0_ss {
    using System;
    using System.Collections.Generic;
    using RalnoZa;
    using System.Xml.XPath;
    
    
    public class chromatix_anr10_coreTypeClass {
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// With no argument the wrapper stays unbound: m_parameter is null and the list is never
        /// created, so the count, array and edit members need Parameter to be set first.
        /// </summary>
        public chromatix_anr10_coreTypeClass(RalnoZa.Parameter parameter=null) {
            this.m_parameter = null;
            if ((parameter != null)) {
                this.Initialize(parameter);
            }
        }
        
        public RalnoZa.Parameter Parameter {
            get {
                return this.m_parameter;
            }
            set {
                this.Initialize(value);
            }
        }
        
        public event EventHandler Modified;
        
        /// <summary>
        /// Detaching the handler before the swap stops a replaced node from still raising this
        /// wrapper's Modified; the list is then rebuilt from scratch, so wrappers of the old node
        /// are dropped.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((this.m_parameter != null)) {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.mod_anr10_lens_posn_dataList = new List<mod_anr10_lens_posn_dataTypeClass>();
            // Going through the Count setter writes the found count back to the node and creates
            // one wrapper per element, for indexes 0 to Count-1.
            if (this.m_parameter.Find("mod_anr10_lens_posn_data") != null) this.mod_anr10_lens_posn_dataCount = (uint)this.m_parameter.Find("mod_anr10_lens_posn_data").Count;
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e) {
            if ((this.Modified != null)) {
                Modified(this, new System.EventArgs());
            }
        }
        
        private List<mod_anr10_lens_posn_dataTypeClass> mod_anr10_lens_posn_dataList;
        
        /// <summary>
        /// The getter reports the list length, which matches the node only while edits go through
        /// this class.
        /// </summary>
        public uint mod_anr10_lens_posn_dataCount {
            get {
                return ((uint)(this.mod_anr10_lens_posn_dataList.Count));
            }
            set {
                RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_lens_posn_data"];
                tempParam.Count = ((int)(value));
                // Example: shrinking from 3 to 1 removes the wrappers at index 2 and then 1;
                // growing from 1 to 3 keeps the wrapper at index 0 and wraps tempParam[1] and
                // tempParam[2].
                while ((this.mod_anr10_lens_posn_dataList.Count > value)) {
                    this.mod_anr10_lens_posn_dataList.RemoveAt((this.mod_anr10_lens_posn_dataList.Count - 1));
                }
                while ((this.mod_anr10_lens_posn_dataList.Count < value)) {
                    this.mod_anr10_lens_posn_dataList.Add(new mod_anr10_lens_posn_dataTypeClass(tempParam[this.mod_anr10_lens_posn_dataList.Count]));
                }
            }
        }
        
        public mod_anr10_lens_posn_dataTypeClass[] mod_anr10_lens_posn_data {
            get {
                // ToArray returns a new array on every call, so adding or dropping entries in it
                // does not change the list; the wrapper objects inside are shared.
                return this.mod_anr10_lens_posn_dataList.ToArray();
            }
        }
        
        public void mod_anr10_lens_posn_dataInsert(int index) {
            RalnoZa.Parameter tempParam = this.m_parameter["mod_anr10_lens_posn_data"];
            tempParam.Insert(index);
            this.mod_anr10_lens_posn_dataList.Insert(index, new mod_anr10_lens_posn_dataTypeClass(tempParam[index]));
        }
        
        public void mod_anr10_lens_posn_dataRemoveAt(int index) {
            this.m_parameter["mod_anr10_lens_posn_data"].RemoveAt(index);
            this.mod_anr10_lens_posn_dataList.RemoveAt(index);
        }
    }
}
