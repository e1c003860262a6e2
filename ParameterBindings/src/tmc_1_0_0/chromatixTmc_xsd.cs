/*
 * Wraps nodes of a RalnoZa.Parameter tree in typed classes, so callers read and write values
 * through properties instead of looking up names. Binding a wrapper to a node runs Initialize,
 * whether the node comes through the constructor or the Parameter setter. Initialize builds child
 * wrappers from named children and subscribes to the node's Modified event. Each wrapper re-raises
 * that event as its own Modified, with itself as the sender. The region data class caches no
 * values: each float property looks up its child node by name on every access and reads or writes
 * that node's Value.
 */
namespace tmc_1_0_0 {
    
    using globalelements;
    
    using System;
    
    
    /// <summary>
    /// Pairs a trigger wrapper with a region data wrapper, and rebuilds both from named children of
    /// the bound node whenever it is rebound.
    /// </summary>
    public class mod_tmc10_aec_dataTypeClass {
        
        public trigger_pt_type_aecClass aec_trigger;
        
        public tmc10_rgn_dataTypeClass tmc10_rgn_data;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// With no argument the wrapper stays unbound, so m_parameter and both child fields remain
        /// null until Parameter is assigned.
        /// </summary>
        public mod_tmc10_aec_dataTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                // Setting a node rebinds the whole wrapper and replaces the child wrappers with
                // new instances; references to the old children stay tied to the previous node.
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            // Unhooking the previous node first stops it from raising this wrapper's Modified
            // after the rebind, and keeps a rebind to the same node from subscribing twice.
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            this.aec_trigger = new trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            // If Find yields null for this child, tmc10_rgn_dataTypeClass receives null and its
            // constructor leaves it unbound.
            this.tmc10_rgn_data = new tmc10_rgn_dataTypeClass(m_parameter.Find("tmc10_rgn_data"));
            // The subscription is added after the children are built, so a failure while building
            // them leaves no handler attached to the new node.
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            // The null check skips raising when nobody has subscribed; listeners get this wrapper,
            // not the node, as sender, along with a new EventArgs.
            if ((Modified != null)) {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Exposes eleven float values of the bound node, each as a pair: a ...Parameter property
    /// returning the named child node and a typed property reading or writing its Value.
    /// </summary>
    public class tmc10_rgn_dataTypeClass {
        
        protected RalnoZa.Parameter m_parameter;
        
        public tmc10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null) {
            m_parameter = null;
            if ((parameter != null)) {
                Initialize(parameter);
            }
        }
        public RalnoZa.Parameter Parameter {
            get {
                return m_parameter;
            }
            set {
                Initialize(value);
            }
        }
        public event EventHandler Modified;
        private void Initialize(RalnoZa.Parameter parameter) {
            if ((m_parameter != null)) {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e) {
            if ((Modified != null)) {
                Modified(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Each access indexes the bound node by name again; nothing is cached, so the result
        /// follows the node's current children.
        /// </summary>
        public RalnoZa.Parameter gtm_percentageParameter {
            get {
                return m_parameter["gtm_percentage"];
            }
        }
        public float gtm_percentage {
            get {
                // The getter casts Value straight to float, so it expects the node to hold a
                // float; the setter hands the float to Value as given.
                return ((float)(gtm_percentageParameter.Value));
            }
            set {
                gtm_percentageParameter.Value = value;
            }
        }

        public RalnoZa.Parameter ltm_percentageParameter
        {
            get
            {
                return m_parameter["ltm_percentage"];
            }
        }
        public float ltm_percentage
        {
            get
            {
                return ((float)(ltm_percentageParameter.Value));
            }
            set
            {
                ltm_percentageParameter.Value = value;
            }
        }

        public RalnoZa.Parameter la_percentageParameter
        {
            get
            {
                return m_parameter["la_percentage"];
            }
        }
        public float la_percentage
        {
            get
            {
                return ((float)(la_percentageParameter.Value));
            }
            set
            {
                la_percentageParameter.Value = value;
            }
        }

        public RalnoZa.Parameter gamma_percentageParameter
        {
            get
            {
                return m_parameter["gamma_percentage"];
            }
        }
        public float gamma_percentage
        {
            get
            {
                return ((float)(gamma_percentageParameter.Value));
            }
            set
            {
                gamma_percentageParameter.Value = value;
            }
        }

        public RalnoZa.Parameter knee_out_midParameter
        {
            get
            {
                return m_parameter["knee_out_mid"];
            }
        }
        public float knee_out_mid
        {
            get
            {
                return ((float)(knee_out_midParameter.Value));
            }
            set
            {
                knee_out_midParameter.Value = value;
            }
        }

        public RalnoZa.Parameter dark_boost_ratioParameter
        {
            get
            {
                return m_parameter["dark_boost_ratio"];
            }
        }
        public float dark_boost_ratio
        {
            get
            {
                return ((float)(dark_boost_ratioParameter.Value));
            }
            set
            {
                dark_boost_ratioParameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para1Parameter
        {
            get
            {
                return m_parameter["core_rsv_para1"];
            }
        }
        public float core_rsv_para1
        {
            get
            {
                return ((float)(core_rsv_para1Parameter.Value));
            }
            set
            {
                core_rsv_para1Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para2Parameter
        {
            get
            {
                return m_parameter["core_rsv_para2"];
            }
        }
        public float core_rsv_para2
        {
            get
            {
                return ((float)(core_rsv_para2Parameter.Value));
            }
            set
            {
                core_rsv_para2Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para3Parameter
        {
            get
            {
                return m_parameter["core_rsv_para3"];
            }
        }
        public float core_rsv_para3
        {
            get
            {
                return ((float)(core_rsv_para3Parameter.Value));
            }
            set
            {
                core_rsv_para3Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para4Parameter
        {
            get
            {
                return m_parameter["core_rsv_para4"];
            }
        }
        public float core_rsv_para4
        {
            get
            {
                return ((float)(core_rsv_para4Parameter.Value));
            }
            set
            {
                core_rsv_para4Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter core_rsv_para5Parameter
        {
            get
            {
                return m_parameter["core_rsv_para5"];
            }
        }
        public float core_rsv_para5
        {
            get
            {
                return ((float)(core_rsv_para5Parameter.Value));
            }
            set
            {
                core_rsv_para5Parameter.Value = value;
            }
        }
    }
}
