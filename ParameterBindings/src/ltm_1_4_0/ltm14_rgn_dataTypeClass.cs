/*
 * Exposes one region's tuning data from a parameter node as typed members: fifteen float values
 * looked up by child name, and four nested table wrappers that each hold one Int32 array through
 * ParameterSimpleTypeArrayHelper. Binding, through the constructor or the Parameter setter, drops
 * the previous Modified subscription, rebuilds the four table wrappers from the node's children
 * and subscribes again. The float members cache nothing, so each access finds its child again on
 * the node bound at that moment. The node's Modified event is re-raised with this object as
 * sender.
 */
using RalnoZa;
using System;

namespace ltm_1_4_0
{
    /// <summary>ltm14_rgn_dataType</summary>
    public class ltm14_rgn_dataTypeClass
    {
        /// <summary>la_curve_tabType</summary>
        public ltm14_rgn_dataTypeClass.la_curve_tabClass la_curve_tab;
        /// <summary>ltm_scale_tabType</summary>
        public ltm14_rgn_dataTypeClass.ltm_scale_tabClass ltm_scale_tab;
        /// <summary>lce_scale_pos_tabType</summary>
        public ltm14_rgn_dataTypeClass.lce_scale_pos_tabClass lce_scale_pos_tab;
        /// <summary>lce_scale_neg_tabType</summary>
        public ltm14_rgn_dataTypeClass.lce_scale_neg_tabClass lce_scale_neg_tab;

        /// <summary>ltm14_rgn_dataTypeClass constructor</summary>
        public ltm14_rgn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null argument leaves the four table fields null and makes every float member throw
            // until Parameter is assigned.
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        /// <summary>ltm14_rgn_dataTypeClass parameter</summary>
        public RalnoZa.Parameter Parameter
        {
            // Assigning rebuilds all four table wrappers, so code holding the previous table
            // objects no longer sees this object's current data.
            set { Initialize(value); }
            get { return m_parameter; }
        }

        /// <summary>Occurs when parameter changes</summary>
        public event EventHandler Modified;

        /// <summary>
        /// Needs a non-null node, because the Find calls dereference it; a null value fails there
        /// after the old subscription has already been removed.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Removal works with a new delegate because delegates compare equal by target and
                // method.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            // Find can return null when the child is absent. The nested constructor then skips
            // Initialize, so that table's own m_parameter and array helper stay null.
            la_curve_tab = new ltm14_rgn_dataTypeClass.la_curve_tabClass(m_parameter.Find("la_curve_tab"));     // la_curve_tabType
            ltm_scale_tab = new ltm14_rgn_dataTypeClass.ltm_scale_tabClass(m_parameter.Find("ltm_scale_tab"));     // ltm_scale_tabType
            lce_scale_pos_tab = new ltm14_rgn_dataTypeClass.lce_scale_pos_tabClass(m_parameter.Find("lce_scale_pos_tab"));     // lce_scale_pos_tabType
            lce_scale_neg_tab = new ltm14_rgn_dataTypeClass.lce_scale_neg_tabClass(m_parameter.Find("lce_scale_neg_tab"));     // lce_scale_neg_tabType
            
            // The subscription is made last, so nothing is forwarded while the tables are rebuilt.
            // The tables' own Modified events are not subscribed, and only this node's event
            // reaches listeners of this object.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        /// <summary>
        /// Listeners receive this object as sender and a fresh EventArgs, never the underlying
        /// node. The null check skips the call when nothing is subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        /// <summary>y_ratio_maxParameter: float</summary>
        public RalnoZa.Parameter y_ratio_maxParameter
        {
            // Uses the indexer rather than Find and looks the child up on every access, so after a
            // rebind it reflects the new node at once.
            get { return m_parameter["y_ratio_max"]; }
        }

        /// <summary>y_ratio_max: float</summary>
        public float y_ratio_max
        {
            // The getter casts the child's Value to float and the setter writes straight to the
            // node, so this class keeps no copy of the value.
            get { return (float)y_ratio_maxParameter.Value; }
            set { y_ratio_maxParameter.Value = value; }
        }

        /// <summary>ltm_strengthParameter: float</summary>
        public RalnoZa.Parameter ltm_strengthParameter
        {
            // Works the same way as y_ratio_max: one lookup by name per access and nothing cached
            // between calls.
            get { return m_parameter["ltm_strength"]; }
        }

        /// <summary>ltm_strength: float</summary>
        public float ltm_strength
        {
            get { return (float)ltm_strengthParameter.Value; }
            set { ltm_strengthParameter.Value = value; }
        }

        /// <summary>exp_atten_startParameter: float</summary>
        public RalnoZa.Parameter exp_atten_startParameter
        {
            get { return m_parameter["exp_atten_start"]; }
        }

        /// <summary>exp_atten_start: float</summary>
        public float exp_atten_start
        {
            // The getter and setter each call exp_atten_startParameter, so every read or write
            // performs its own lookup by name.
            get { return (float)exp_atten_startParameter.Value; }
            set { exp_atten_startParameter.Value = value; }
        }

        /// <summary>exp_atten_endParameter: float</summary>
        public RalnoZa.Parameter exp_atten_endParameter
        {
            get { return m_parameter["exp_atten_end"]; }
        }

        /// <summary>exp_atten_end: float</summary>
        public float exp_atten_end
        {
            get { return (float)exp_atten_endParameter.Value; }
            set { exp_atten_endParameter.Value = value; }
        }

        /// <summary>dark_boostParameter: float</summary>
        public RalnoZa.Parameter dark_boostParameter
        {
            get { return m_parameter["dark_boost"]; }
        }

        /// <summary>dark_boost: float</summary>
        public float dark_boost
        {
            get { return (float)dark_boostParameter.Value; }
            set { dark_boostParameter.Value = value; }
        }

        /// <summary>bright_suppressParameter: float</summary>
        public RalnoZa.Parameter bright_suppressParameter
        {
            get { return m_parameter["bright_suppress"]; }
        }

        /// <summary>bright_suppress: float</summary>
        public float bright_suppress
        {
            get { return (float)bright_suppressParameter.Value; }
            set { bright_suppressParameter.Value = value; }
        }

        /// <summary>lce_strengthParameter: float</summary>
        public RalnoZa.Parameter lce_strengthParameter
        {
            get { return m_parameter["lce_strength"]; }
        }

        /// <summary>lce_strength: float</summary>
        public float lce_strength
        {
            get { return (float)lce_strengthParameter.Value; }
            set { lce_strengthParameter.Value = value; }
        }

        /// <summary>p0Parameter: float</summary>
        public RalnoZa.Parameter p0Parameter
        {
            get { return m_parameter["p0"]; }
        }

        /// <summary>p0: float</summary>
        public float p0
        {
            // Like every float member here, p0 throws while the object is unbound, because
            // m_parameter is still null.
            get { return (float)p0Parameter.Value; }
            set { p0Parameter.Value = value; }
        }

        /// <summary>p1Parameter: float</summary>
        public RalnoZa.Parameter p1Parameter
        {
            get { return m_parameter["p1"]; }
        }

        /// <summary>p1: float</summary>
        public float p1
        {
            get { return (float)p1Parameter.Value; }
            set { p1Parameter.Value = value; }
        }

        /// <summary>dark_rangeParameter: float</summary>
        public RalnoZa.Parameter dark_rangeParameter
        {
            get { return m_parameter["dark_range"]; }
        }

        /// <summary>dark_range: float</summary>
        public float dark_range
        {
            // Reading dark_range twice in a row looks the child up twice, so a caller in a loop
            // can hold dark_rangeParameter and read Value from it.
            get { return (float)dark_rangeParameter.Value; }
            set { dark_rangeParameter.Value = value; }
        }

        /// <summary>bright_rangeParameter: float</summary>
        public RalnoZa.Parameter bright_rangeParameter
        {
            get { return m_parameter["bright_range"]; }
        }

        /// <summary>bright_range: float</summary>
        public float bright_range
        {
            get { return (float)bright_rangeParameter.Value; }
            set { bright_rangeParameter.Value = value; }
        }

        /// <summary>dark_maxParameter: float</summary>
        public RalnoZa.Parameter dark_maxParameter
        {
            get { return m_parameter["dark_max"]; }
        }

        /// <summary>dark_max: float</summary>
        public float dark_max
        {
            get { return (float)dark_maxParameter.Value; }
            set { dark_maxParameter.Value = value; }
        }

        /// <summary>bright_maxParameter: float</summary>
        public RalnoZa.Parameter bright_maxParameter
        {
            get { return m_parameter["bright_max"]; }
        }

        /// <summary>bright_max: float</summary>
        public float bright_max
        {
            get { return (float)bright_maxParameter.Value; }
            set { bright_maxParameter.Value = value; }
        }

        /// <summary>dark_gammaParameter: float</summary>
        public RalnoZa.Parameter dark_gammaParameter
        {
            get { return m_parameter["dark_gamma"]; }
        }

        /// <summary>dark_gamma: float</summary>
        public float dark_gamma
        {
            get { return (float)dark_gammaParameter.Value; }
            set { dark_gammaParameter.Value = value; }
        }

        /// <summary>bright_gammaParameter: float</summary>
        public RalnoZa.Parameter bright_gammaParameter
        {
            get { return m_parameter["bright_gamma"]; }
        }

        /// <summary>bright_gamma: float</summary>
        public float bright_gamma
        {
            get { return (float)bright_gammaParameter.Value; }
            set { bright_gammaParameter.Value = value; }
        }

        /// <summary>la_curve_tabType</summary>
        public class la_curve_tabClass
        {
            /// <summary>la_curve_tabClass constructor</summary>
            public la_curve_tabClass(RalnoZa.Parameter parameter = null)
            {
                // The outer class passes null here when its node has no la_curve_tab child, which
                // leaves la_curve null.
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>la_curve_tabClass parameter</summary>
            public RalnoZa.Parameter Parameter
            {
                // Rebinding builds a new la_curve helper, so references to the previous helper
                // keep addressing the old array node.
                set { Initialize(value); }
                get { return m_parameter; }
            }

            /// <summary>Occurs when parameter changes</summary>
            public event EventHandler Modified;

            /// <summary>
            /// Follows the same order as the outer Initialize: unsubscribe from the old node,
            /// rebuild the helper, then subscribe to the new node.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                // The helper is built on Find's result, so a node without a la_curve child passes
                // null to the helper's constructor.
                la_curve = new ParameterSimpleTypeArrayHelper<System.Int32>(m_parameter.Find("la_curve"));     // dataArray
                
                // Only this table node's Modified is forwarded; the outer class does not subscribe
                // to this event when it creates the table.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            /// <summary>
            /// Re-raises with the table wrapper as sender, so listeners can tell which of the four
            /// tables raised it.
            /// </summary>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>la_curveParameter: dataArray</summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> la_curve { get; private set; }
            /// <summary>
            /// Null until a non-null node is bound; every member except the Parameter getter
            /// depends on it.
            /// </summary>
            protected RalnoZa.Parameter m_parameter;
        }

        /// <summary>ltm_scale_tabType</summary>
        public class ltm_scale_tabClass
        {
            /// <summary>ltm_scale_tabClass constructor</summary>
            public ltm_scale_tabClass(RalnoZa.Parameter parameter = null)
            {
                // A null argument leaves ltm_scale unset and m_parameter null.
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>ltm_scale_tabClass parameter</summary>
            public RalnoZa.Parameter Parameter
            {
                set { Initialize(value); }
                get { return m_parameter; }
            }

            /// <summary>Occurs when parameter changes</summary>
            public event EventHandler Modified;

            /// <summary>
            /// Rebinding replaces the ltm_scale helper after the old node's subscription is
            /// removed.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                // A node without an ltm_scale child gives the helper a null argument instead of
                // skipping it.
                ltm_scale = new ParameterSimpleTypeArrayHelper<System.Int32>(m_parameter.Find("ltm_scale"));     // dataArray
                
                // The subscription is made after the helper is built, so the helper is already in
                // place when the first forwarded event can arrive.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>ltm_scaleParameter: dataArray</summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> ltm_scale { get; private set; }
            protected RalnoZa.Parameter m_parameter;
        }

        /// <summary>lce_scale_pos_tabType</summary>
        public class lce_scale_pos_tabClass
        {
            /// <summary>lce_scale_pos_tabClass constructor</summary>
            public lce_scale_pos_tabClass(RalnoZa.Parameter parameter = null)
            {
                // A null argument leaves lce_scale_pos unset until Parameter is assigned.
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>lce_scale_pos_tabClass parameter</summary>
            public RalnoZa.Parameter Parameter
            {
                set { Initialize(value); }
                get { return m_parameter; }
            }

            /// <summary>Occurs when parameter changes</summary>
            public event EventHandler Modified;

            /// <summary>
            /// Unsubscribes from the previous node before rebinding, so one wrapper never forwards
            /// from two nodes.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                // Built on Find's result; an absent lce_scale_pos child passes null to the helper.
                lce_scale_pos = new ParameterSimpleTypeArrayHelper<System.Int32>(m_parameter.Find("lce_scale_pos"));     // dataArray
                
                // This subscription is the only path by which changes on this table node reach
                // this wrapper's listeners.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>lce_scale_posParameter: dataArray</summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> lce_scale_pos { get; private set; }
            protected RalnoZa.Parameter m_parameter;
        }

        /// <summary>lce_scale_neg_tabType</summary>
        public class lce_scale_neg_tabClass
        {
            /// <summary>lce_scale_neg_tabClass constructor</summary>
            public lce_scale_neg_tabClass(RalnoZa.Parameter parameter = null)
            {
                // A null argument leaves lce_scale_neg unset until Parameter is assigned.
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            /// <summary>lce_scale_neg_tabClass parameter</summary>
            public RalnoZa.Parameter Parameter
            {
                set { Initialize(value); }
                get { return m_parameter; }
            }

            /// <summary>Occurs when parameter changes</summary>
            public event EventHandler Modified;

            /// <summary>
            /// Unsubscribes from the previous node before rebinding, so one wrapper never forwards
            /// from two nodes.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;

                // Built on Find's result; an absent lce_scale_neg child passes null to the helper.
                lce_scale_neg = new ParameterSimpleTypeArrayHelper<System.Int32>(m_parameter.Find("lce_scale_neg"));     // dataArray
                
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (Modified != null)
                {
                    // The sender is this table wrapper, not the outer region object, which does
                    // not forward this event.
                    Modified(this, new System.EventArgs());
                }
            }

            /// <summary>lce_scale_negParameter: dataArray</summary>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Int32> lce_scale_neg { get; private set; }
            protected RalnoZa.Parameter m_parameter;
        }

        /// <summary>
        /// Null until a node is bound. It is protected, so derived classes can reach the bound node
        /// directly.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;
    }
}
