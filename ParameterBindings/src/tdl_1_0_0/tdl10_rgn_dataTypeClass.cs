/*
 * Binds a "tdl10_rgn_data" node. Two nested wrappers hold the "lut_2d_h" and "lut_2d_s" arrays as
 * RalnoZa.ParameterSimpleTypeArrayHelper<float> objects, and five float properties read and write
 * scalar children by name. The scalar properties keep no cached child: each get or set indexes
 * m_parameter again, so after a rebind through Parameter they address the new node with no further
 * work. Initialize builds the two table wrappers from Find results and then subscribes to the
 * node's Modified event; each wrapper raises that event again with itself as sender.
 */
namespace tdl_1_0_0
{
    using System.ComponentModel;
    
    
    public class tdl10_rgn_dataTypeClass
    {
        public tdl10_rgn_dataTypeClass.lut_2d_h_tabClass lut_2d_h_tab;
        
        public tdl10_rgn_dataTypeClass.lut_2d_s_tabClass lut_2d_s_tab;
        
        protected RalnoZa.Parameter m_parameter;
        
        /// <summary>
        /// When built with null, the wrapper stays unbound. The scalar properties then cannot be
        /// used, because each of them dereferences m_parameter.
        /// </summary>
        public tdl10_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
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
                // Detaches from the old node before rebinding, so only the current node's changes
                // reach Modified.
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            // Find yields null for a missing table. The nested constructor then skips Initialize,
            // and that table's array helper property stays null.
            this.lut_2d_h_tab = new lut_2d_h_tabClass(this.m_parameter.Find("lut_2d_h_tab"));
            this.lut_2d_s_tab = new lut_2d_s_tabClass(this.m_parameter.Find("lut_2d_s_tab"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((this.Modified != null))
            {
                this.Modified(this, new System.EventArgs());
            }
        }
        
        /// <summary>
        /// Browsable(false) hides the raw child node from property browsers, while the typed float
        /// property below stays visible.
        /// </summary>
        [Browsable(false)]
        public RalnoZa.Parameter l_boundary_start_aParameter
        {
            get
            {
                // Indexes by name on every access instead of caching, so the result always belongs
                // to the node bound now.
                return this.m_parameter["l_boundary_start_a"];
            }
        }
        
        public float l_boundary_start_a
        {
            get
            {
                // Reads and writes go straight to the node's Value and nothing is stored in this
                // object, so two wrappers on one node always see the same number.
                return ((float)(this.l_boundary_start_aParameter.Value));
            }
            set
            {
                this.l_boundary_start_aParameter.Value = ((float)(value));
            }
        }
        
        [Browsable(false)]
        public RalnoZa.Parameter l_boundary_start_bParameter
        {
            get
            {
                return this.m_parameter["l_boundary_start_b"];
            }
        }
        
        public float l_boundary_start_b
        {
            get
            {
                return ((float)(this.l_boundary_start_bParameter.Value));
            }
            set
            {
                this.l_boundary_start_bParameter.Value = ((float)(value));
            }
        }
        
        [Browsable(false)]
        public RalnoZa.Parameter l_boundary_end_aParameter
        {
            get
            {
                // Like the start values, the end values are looked up by name each time. A rebind
                // of this wrapper therefore moves all four boundary properties to the new node
                // together.
                return this.m_parameter["l_boundary_end_a"];
            }
        }
        
        public float l_boundary_end_a
        {
            get
            {
                return ((float)(this.l_boundary_end_aParameter.Value));
            }
            set
            {
                this.l_boundary_end_aParameter.Value = ((float)(value));
            }
        }
        
        [Browsable(false)]
        public RalnoZa.Parameter l_boundary_end_bParameter
        {
            get
            {
                return this.m_parameter["l_boundary_end_b"];
            }
        }
        
        public float l_boundary_end_b
        {
            get
            {
                return ((float)(this.l_boundary_end_bParameter.Value));
            }
            set
            {
                this.l_boundary_end_bParameter.Value = ((float)(value));
            }
        }
        
        [Browsable(false)]
        public RalnoZa.Parameter y_blend_factor_integerParameter
        {
            get
            {
                return this.m_parameter["y_blend_factor_integer"];
            }
        }
        
        public float y_blend_factor_integer
        {
            get
            {
                // Read and written as a float, the same as the other scalars in this class.
                return ((float)(this.y_blend_factor_integerParameter.Value));
            }
            set
            {
                this.y_blend_factor_integerParameter.Value = ((float)(value));
            }
        }
        
        /// <summary>
        /// Wraps the "lut_2d_h_tab" node; its only member is the array helper for the "lut_2d_h"
        /// child.
        /// </summary>
        public class lut_2d_h_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public lut_2d_h_tabClass(RalnoZa.Parameter parameter = null)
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
                // A new helper is built on each Initialize. A helper reference taken before a
                // rebind keeps the helper built for the old node.
                this.lut_2d_h = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(this.m_parameter.Find("lut_2d_h"));
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            /// <summary>
            /// The private setter leaves Initialize as the only place that replaces the helper.
            /// </summary>
            [Browsable(false)]
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> lut_2d_h
            {
                get;
                private set;
            }
        }
        
        /// <summary>
        /// Same layout as lut_2d_h_tabClass, bound to "lut_2d_s_tab" and its "lut_2d_s" child.
        /// </summary>
        public class lut_2d_s_tabClass
        {
            protected RalnoZa.Parameter m_parameter;
            
            public lut_2d_s_tabClass(RalnoZa.Parameter parameter = null)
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
                    // Removes the earlier subscription so that a second bind does not leave the
                    // old node raising this wrapper's Modified.
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }
                this.m_parameter = parameter;
                this.lut_2d_s = new RalnoZa.ParameterSimpleTypeArrayHelper<float>(this.m_parameter.Find("lut_2d_s"));
                // Subscribed after the helper is built, in the same order every Initialize in
                // these bindings uses.
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((this.Modified != null))
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            
            [Browsable(false)]
            public RalnoZa.ParameterSimpleTypeArrayHelper<float> lut_2d_s
            {
                get;
                private set;
            }
        }
    }
}
