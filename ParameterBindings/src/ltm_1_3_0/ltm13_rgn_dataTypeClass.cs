/*
 * Binds one region-data node. It exposes fifteen float settings, each as a pair of a node accessor
 * and a typed value, plus four nested classes that each wrap one int table child through a
 * ParameterSimpleTypeArrayHelper<int>. Initialize builds the four table wrappers from the matching
 * children and subscribes to the node's Modified event, which it re-raises with this object as
 * sender. Each nested class does the same for its own node. The float properties look up their
 * child by name on every access, so they hold no state and always read and write the current node.
 */
using System;
using System.Drawing.Design;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

using RalnoZa;
using ispglobalelements;
using globalelements;

namespace ltm_1_3_0
{
    public class ltm13_rgn_dataTypeClass
    {
        /// <summary>
        /// These four public fields are reassigned on every rebind, so code holding a table object
        /// from before keeps the old node's table.
        /// </summary>
        public ltm13_rgn_dataTypeClass.la_curve_tabClass la_curve_tab;
        public ltm13_rgn_dataTypeClass.ltm_scale_tabClass ltm_scale_tab;
        public ltm13_rgn_dataTypeClass.lce_scale_pos_tabClass lce_scale_pos_tab;
        public ltm13_rgn_dataTypeClass.lce_scale_neg_tabClass lce_scale_neg_tab;
        /// <summary>
        /// Null while unbound; every accessor below dereferences it, so an object built without a
        /// parameter throws on first use until Parameter is set.
        /// </summary>
        protected Parameter m_parameter = null;
        public ltm13_rgn_dataTypeClass(Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }
        public Parameter Parameter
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
        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            // Detaching from the previous node first keeps exactly one handler attached, and only
            // on the current node.
            if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
            this.m_parameter = parameter;
            // Tables are located with Find, which gives null for a missing child. A table class
            // given null skips Initialize, so that table stays unbound with a null helper.
            this.la_curve_tab = new ltm13_rgn_dataTypeClass.la_curve_tabClass(this.m_parameter.Find("la_curve_tab"));
            this.ltm_scale_tab = new ltm13_rgn_dataTypeClass.ltm_scale_tabClass(this.m_parameter.Find("ltm_scale_tab"));
            this.lce_scale_pos_tab = new ltm13_rgn_dataTypeClass.lce_scale_pos_tabClass(this.m_parameter.Find("lce_scale_pos_tab"));
            this.lce_scale_neg_tab = new ltm13_rgn_dataTypeClass.lce_scale_neg_tabClass(this.m_parameter.Find("lce_scale_neg_tab"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        /// <summary>
        /// The sender is this wrapper, not the node, so a handler receives the region object that
        /// changed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null) this.Modified(this, new EventArgs());
        }

        /// <summary>
        /// The child is looked up by name on every call rather than cached, so it reflects the
        /// node's current children.
        /// </summary>
        public Parameter y_ratio_maxParameter
        {
            get
            {
                return this.m_parameter["y_ratio_max"];
            }
        }
        /// <summary>
        /// Getter and setter both go through y_ratio_maxParameter, so a value written here is read
        /// back from the node, not from a field.
        /// </summary>
        public float y_ratio_max
        {
            get
            {
                return (float)this.y_ratio_maxParameter.Value;
            }
            set
            {
                this.y_ratio_maxParameter.Value = value;
            }
        }

        /// <summary>
        /// ltm_strength and the values after it follow the same pattern. The string key has to
        /// match the child node's name exactly, because the lookup is by that text.
        /// </summary>
        public Parameter ltm_strengthParameter
        {
            get
            {
                return this.m_parameter["ltm_strength"];
            }
        }
        /// <summary>
        /// The setter stores the float with no range check, so the value written is the value
        /// handed to the node.
        /// </summary>
        public float ltm_strength
        {
            get
            {
                return (float)this.ltm_strengthParameter.Value;
            }
            set
            {
                this.ltm_strengthParameter.Value = value;
            }
        }

        /// <summary>
        /// exp_atten_start and exp_atten_end are separate children, and nothing here orders them,
        /// so start may be set above end.
        /// </summary>
        public Parameter exp_atten_startParameter
        {
            get
            {
                return this.m_parameter["exp_atten_start"];
            }
        }
        public float exp_atten_start
        {
            get
            {
                return (float)this.exp_atten_startParameter.Value;
            }
            set
            {
                this.exp_atten_startParameter.Value = value;
            }
        }

        public Parameter exp_atten_endParameter
        {
            get
            {
                return this.m_parameter["exp_atten_end"];
            }
        }
        public float exp_atten_end
        {
            get
            {
                return (float)this.exp_atten_endParameter.Value;
            }
            set
            {
                this.exp_atten_endParameter.Value = value;
            }
        }

        /// <summary>
        /// Each access costs one name lookup on the node, so code that reads many values in a loop
        /// pays it every time.
        /// </summary>
        public Parameter dark_boostParameter
        {
            get
            {
                return this.m_parameter["dark_boost"];
            }
        }
        public float dark_boost
        {
            get
            {
                return (float)this.dark_boostParameter.Value;
            }
            set
            {
                this.dark_boostParameter.Value = value;
            }
        }

        /// <summary>
        /// Writing here changes the shared node, so any other ltm13_rgn_dataTypeClass bound to the
        /// same node reads the new value, since none of them caches it.
        /// </summary>
        public Parameter bright_suppressParameter
        {
            get
            {
                return this.m_parameter["bright_suppress"];
            }
        }
        public float bright_suppress
        {
            get
            {
                return (float)this.bright_suppressParameter.Value;
            }
            set
            {
                this.bright_suppressParameter.Value = value;
            }
        }

        public Parameter lce_strengthParameter
        {
            get
            {
                return this.m_parameter["lce_strength"];
            }
        }
        public float lce_strength
        {
            get
            {
                return (float)this.lce_strengthParameter.Value;
            }
            set
            {
                this.lce_strengthParameter.Value = value;
            }
        }

        /// <summary>
        /// The *Parameter accessors return the child node itself, so callers can reach members
        /// beyond Value, such as that node's own Modified event.
        /// </summary>
        public Parameter p0Parameter
        {
            get
            {
                return this.m_parameter["p0"];
            }
        }
        public float p0
        {
            get
            {
                return (float)this.p0Parameter.Value;
            }
            set
            {
                this.p0Parameter.Value = value;
            }
        }

        public Parameter p1Parameter
        {
            get
            {
                return this.m_parameter["p1"];
            }
        }
        public float p1
        {
            get
            {
                return (float)this.p1Parameter.Value;
            }
            set
            {
                this.p1Parameter.Value = value;
            }
        }

        /// <summary>
        /// After Parameter is set to another node, the next read here already comes from that node,
        /// with no refresh needed.
        /// </summary>
        public Parameter dark_rangeParameter
        {
            get
            {
                return this.m_parameter["dark_range"];
            }
        }
        public float dark_range
        {
            get
            {
                return (float)this.dark_rangeParameter.Value;
            }
            set
            {
                this.dark_rangeParameter.Value = value;
            }
        }

        public Parameter bright_rangeParameter
        {
            get
            {
                return this.m_parameter["bright_range"];
            }
        }
        public float bright_range
        {
            get
            {
                return (float)this.bright_rangeParameter.Value;
            }
            set
            {
                this.bright_rangeParameter.Value = value;
            }
        }

        public Parameter dark_maxParameter
        {
            get
            {
                return this.m_parameter["dark_max"];
            }
        }
        public float dark_max
        {
            get
            {
                return (float)this.dark_maxParameter.Value;
            }
            set
            {
                this.dark_maxParameter.Value = value;
            }
        }

        public Parameter bright_maxParameter
        {
            get
            {
                return this.m_parameter["bright_max"];
            }
        }
        public float bright_max
        {
            get
            {
                return (float)this.bright_maxParameter.Value;
            }
            set
            {
                this.bright_maxParameter.Value = value;
            }
        }

        /// <summary>
        /// Paired dark_ and bright_ values are independent children, so setting one never touches
        /// its counterpart.
        /// </summary>
        public Parameter dark_gammaParameter
        {
            get
            {
                return this.m_parameter["dark_gamma"];
            }
        }
        public float dark_gamma
        {
            get
            {
                return (float)this.dark_gammaParameter.Value;
            }
            set
            {
                this.dark_gammaParameter.Value = value;
            }
        }

        public Parameter bright_gammaParameter
        {
            get
            {
                return this.m_parameter["bright_gamma"];
            }
        }
        public float bright_gamma
        {
            get
            {
                return (float)this.bright_gammaParameter.Value;
            }
            set
            {
                this.bright_gammaParameter.Value = value;
            }
        }
        /// <summary>
        /// Wraps the la_curve_tab node and exposes its la_curve child as an int array helper. The
        /// three table classes after it use the same layout for their own child names.
        /// </summary>
        public class la_curve_tabClass
        {
            protected Parameter m_parameter = null;
            public la_curve_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                // Unhooks from the old node before rebinding, so one table object never forwards
                // events from two nodes.
                if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
                this.m_parameter = parameter;
                // A new helper is made on every bind, so a helper reference taken before a rebind
                // still points at the old child.
                this.la_curve = new ParameterSimpleTypeArrayHelper<int>(this.m_parameter.Find("la_curve"));
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null) this.Modified(this, new EventArgs());
            }
            /// <summary>
            /// The private setter means only Initialize assigns it, and it stays null while the
            /// table is unbound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> la_curve
            {
                get;
                private set;
            }
        }
        /// <summary>
        /// The helper is int-typed, so this table's values are handled as int, unlike the float
        /// settings of the parent.
        /// </summary>
        public class ltm_scale_tabClass
        {
            protected Parameter m_parameter = null;
            public ltm_scale_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
                this.m_parameter = parameter;
                // If the ltm_scale_tab node has no ltm_scale child, Find passes null on to the
                // helper constructor.
                this.ltm_scale = new ParameterSimpleTypeArrayHelper<int>(this.m_parameter.Find("ltm_scale"));
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null) this.Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> ltm_scale
            {
                get;
                private set;
            }
        }
        /// <summary>
        /// Pairs with lce_scale_neg_tabClass. The two are separate nodes, each with its own helper
        /// and Modified event, and each table object listens only to its own node.
        /// </summary>
        public class lce_scale_pos_tabClass
        {
            protected Parameter m_parameter = null;
            public lce_scale_pos_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
                this.m_parameter = parameter;
                this.lce_scale_pos = new ParameterSimpleTypeArrayHelper<int>(this.m_parameter.Find("lce_scale_pos"));
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null) this.Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> lce_scale_pos
            {
                get;
                private set;
            }
        }
        /// <summary>
        /// Bound from the parent's lce_scale_neg_tab child. Rebinding the parent replaces this
        /// object rather than rebinding it.
        /// </summary>
        public class lce_scale_neg_tabClass
        {
            protected Parameter m_parameter = null;
            public lce_scale_neg_tabClass(Parameter parameter = null)
            {
                if (parameter != null)
                {
                    this.Initialize(parameter);
                }
            }
            public Parameter Parameter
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
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
                this.m_parameter = parameter;
                this.lce_scale_neg = new ParameterSimpleTypeArrayHelper<int>(this.m_parameter.Find("lce_scale_neg"));
                this.m_parameter.Modified += this.HeaderObject_Modified;
            }
            /// <summary>
            /// Raised with the table object as sender, so a handler attached here receives the
            /// table, not the parent region object.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified != null) this.Modified(this, new EventArgs());
            }
            public ParameterSimpleTypeArrayHelper<int> lce_scale_neg
            {
                get;
                private set;
            }
        }
    }
}
