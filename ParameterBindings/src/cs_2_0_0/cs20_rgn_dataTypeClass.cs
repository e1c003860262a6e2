/*
 * Wraps a Parameter node and exposes four child nodes, each through its own nested wrapper that
 * holds one float array helper. Binding happens in Initialize, which runs from the constructor or
 * the Parameter setter. It drops the old node's Modified subscription, stores the new node, builds
 * a fresh wrapper for each named child found with Find, then subscribes to the new node. Each
 * wrapper re-raises its node's Modified event as its own, with itself as sender. The four nested
 * classes repeat the same steps and differ only in the child name they look up.
 */
using RalnoZa;
using globalelements;
using System;

namespace cs_2_0_0
{
    public class cs20_rgn_dataTypeClass
    {
        /// <summary>
        /// Child wrappers are replaced on every rebind, so a reference taken before the Parameter
        /// setter runs stays tied to the old node.
        /// </summary>
        public cs20_rgn_dataTypeClass.knee_point_lut_tabClass knee_point_lut_tab;
        public cs20_rgn_dataTypeClass.y_weight_lut_tabClass y_weight_lut_tab;
        public cs20_rgn_dataTypeClass.c_thr1_lut_tabClass c_thr1_lut_tab;
        public cs20_rgn_dataTypeClass.c_thr2_lut_tabClass c_thr2_lut_tab;
        /// <summary>
        /// The bound node; it stays null until a non-null parameter is passed to the constructor or
        /// assigned through Parameter.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// A null argument leaves the object unbound: the child fields stay null and no event
        /// subscription is made.
        /// </summary>
        public cs20_rgn_dataTypeClass(Parameter parameter = null)
        {
            this.m_parameter = (Parameter)null;
            if (parameter == null)
                return;
            this.Initialize(parameter);
        }

        /// <summary>
        /// Assigning rebinds the whole object and builds fresh child wrappers; the value must be
        /// non-null because Initialize calls Find on it.
        /// </summary>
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

        /// <summary>
        /// Raised with this object as sender whenever the bound node raises its own Modified event.
        /// </summary>
        public event EventHandler Modified;

        /// <summary>
        /// Unsubscribing first keeps a rebind from leaving this object listening to the old node,
        /// and from adding a second handler when the same node is assigned again. A new delegate
        /// instance removes the old one because delegates compare equal by target and method.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (this.m_parameter != null)
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            this.m_parameter = parameter;
            // If Find returns null for a name, the child wrapper's constructor returns early and
            // that wrapper stays unbound instead of failing here.
            this.knee_point_lut_tab = new cs20_rgn_dataTypeClass.knee_point_lut_tabClass(this.m_parameter.Find("knee_point_lut_tab"));
            this.y_weight_lut_tab = new cs20_rgn_dataTypeClass.y_weight_lut_tabClass(this.m_parameter.Find("y_weight_lut_tab"));
            this.c_thr1_lut_tab = new cs20_rgn_dataTypeClass.c_thr1_lut_tabClass(this.m_parameter.Find("c_thr1_lut_tab"));
            this.c_thr2_lut_tab = new cs20_rgn_dataTypeClass.c_thr2_lut_tabClass(this.m_parameter.Find("c_thr2_lut_tab"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Relays the node's event; the null check skips raising when no one is subscribed, since
        /// invoking a null delegate would throw.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified == null)
                return;
            this.Modified((object)this, new EventArgs());
        }

        /// <summary>
        /// Binds the knee_point_lut_tab child node and exposes its knee_point_lut entry as a float
        /// array helper; the three sibling classes below follow the same steps for their own names.
        /// </summary>
        public class knee_point_lut_tabClass
        {
            protected Parameter m_parameter;

            public knee_point_lut_tabClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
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
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                // The helper receives whatever Find returns, including null when the name is
                // absent.
                this.knee_point_lut = new ParameterSimpleTypeArrayHelper<float>(this.m_parameter.Find("knee_point_lut"));
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            /// <summary>
            /// The setter is private, so only Initialize replaces the helper, once for each bind.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<float> knee_point_lut { get; private set; }
        }

        /// <summary>
        /// Same binding and event relay as knee_point_lut_tabClass, for the y_weight_lut array.
        /// </summary>
        public class y_weight_lut_tabClass
        {
            protected Parameter m_parameter;

            public y_weight_lut_tabClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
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
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                this.y_weight_lut = new ParameterSimpleTypeArrayHelper<float>(this.m_parameter.Find("y_weight_lut"));
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            public ParameterSimpleTypeArrayHelper<float> y_weight_lut { get; private set; }
        }

        /// <summary>
        /// Same pattern, for c_thr1_lut.
        /// </summary>
        public class c_thr1_lut_tabClass
        {
            protected Parameter m_parameter;

            public c_thr1_lut_tabClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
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
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                this.c_thr1_lut = new ParameterSimpleTypeArrayHelper<float>(this.m_parameter.Find("c_thr1_lut"));
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            public ParameterSimpleTypeArrayHelper<float> c_thr1_lut { get; private set; }
        }

        /// <summary>
        /// Same pattern, for c_thr2_lut.
        /// </summary>
        public class c_thr2_lut_tabClass
        {
            protected Parameter m_parameter;

            public c_thr2_lut_tabClass(Parameter parameter = null)
            {
                this.m_parameter = (Parameter)null;
                if (parameter == null)
                    return;
                this.Initialize(parameter);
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
                if (this.m_parameter != null)
                    this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                this.m_parameter = parameter;
                this.c_thr2_lut = new ParameterSimpleTypeArrayHelper<float>(this.m_parameter.Find("c_thr2_lut"));
                this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (this.Modified == null)
                    return;
                this.Modified((object)this, new EventArgs());
            }

            public ParameterSimpleTypeArrayHelper<float> c_thr2_lut { get; private set; }
        }
    }
}
