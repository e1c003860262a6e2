/*
 * Wraps a region-data node of a parameter tree. Nine named child tables are each wrapped by a
 * small nested class that holds one int array helper, and one uint value is read and written
 * through the node by name. Initialize rebinds the outer wrapper, looks up each table with Find,
 * builds a fresh nested wrapper for it, and then subscribes to the outer node's Modified event.
 * Each nested wrapper follows the same pattern on its own table node and relays that node's
 * Modified event. The outer Modified event is raised only from the outer node's event, because
 * this code does not subscribe to the nested wrappers' events.
 */
using System;
using RalnoZa;

namespace ica_1_0_0
{
    public class ica10_rgn_dataTypeClass
    {
        /// <summary>
        /// Child table wrappers. All nine are replaced with new instances on every Initialize, so
        /// references taken earlier stay bound to the previous node's tables.
        /// </summary>
        public ctc_grid_x_tabClass ctc_grid_x_tab;
        public ctc_grid_y_tabClass ctc_grid_y_tab;
        public opg_interpolation_lut_0_tabClass opg_interpolation_lut_0_tab;
        public opg_interpolation_lut_1_tabClass opg_interpolation_lut_1_tab;
        public opg_interpolation_lut_2_tabClass opg_interpolation_lut_2_tab;
        public distorted_input_to_undistorted_ldc_grid_x_tabClass distorted_input_to_undistorted_ldc_grid_x_tab;
        public distorted_input_to_undistorted_ldc_grid_y_tabClass distorted_input_to_undistorted_ldc_grid_y_tab;
        public undistorted_to_lens_distorted_output_ld_grid_x_tabClass undistorted_to_lens_distorted_output_ld_grid_x_tab;
        public undistorted_to_lens_distorted_output_ld_grid_y_tabClass undistorted_to_lens_distorted_output_ld_grid_y_tab;

        /// <summary>
        /// Bound region node; when the wrapper is constructed without a parameter it stays null,
        /// and so do the table fields above.
        /// </summary>
        protected Parameter m_parameter;

        public ica10_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                // Binding happens here only for a non-null parameter; otherwise the caller must
                // assign Parameter later.
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            // Assigning a node rebuilds every table wrapper as well as moving the event
            // subscription, so the setter must receive a non-null node.
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Unsubscribe from the previous node before replacing it so that its changes stop
                // reaching this wrapper.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            // Each Find result goes straight to a nested constructor. If Find returns null for a
            // table, that constructor skips its Initialize, which leaves the wrapper unbound and
            // its array helper property null.
            ctc_grid_x_tab = new ctc_grid_x_tabClass(m_parameter.Find("ctc_grid_x_tab"));
            ctc_grid_y_tab = new ctc_grid_y_tabClass(m_parameter.Find("ctc_grid_y_tab"));
            opg_interpolation_lut_0_tab = new opg_interpolation_lut_0_tabClass(m_parameter.Find("opg_interpolation_lut_0_tab"));
            opg_interpolation_lut_1_tab = new opg_interpolation_lut_1_tabClass(m_parameter.Find("opg_interpolation_lut_1_tab"));
            opg_interpolation_lut_2_tab = new opg_interpolation_lut_2_tabClass(m_parameter.Find("opg_interpolation_lut_2_tab"));
            distorted_input_to_undistorted_ldc_grid_x_tab = new distorted_input_to_undistorted_ldc_grid_x_tabClass(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_x_tab"));
            distorted_input_to_undistorted_ldc_grid_y_tab = new distorted_input_to_undistorted_ldc_grid_y_tabClass(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_y_tab"));
            undistorted_to_lens_distorted_output_ld_grid_x_tab = new undistorted_to_lens_distorted_output_ld_grid_x_tabClass(m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_x_tab"));
            undistorted_to_lens_distorted_output_ld_grid_y_tab = new undistorted_to_lens_distorted_output_ld_grid_y_tabClass(m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_y_tab"));
            // Subscribing after the tables are built means the handler is attached only once every
            // table wrapper for the new node exists.
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                // Relays with this wrapper as sender and a fresh EventArgs; the table wrappers'
                // own Modified events are separate and are not forwarded here.
                Modified(this, new EventArgs());
            }
        }

        public Parameter y_interpolation_typeParameter
        {
            // Looked up by name on every access rather than cached, so a rebind through Parameter
            // takes effect at once.
            get { return m_parameter["y_interpolation_type"]; }
        }

        public uint y_interpolation_type
        {
            // Reads and writes go to the bound node; this class keeps no copy of the value.
            get { return (uint)y_interpolation_typeParameter.Value; }
            set { y_interpolation_typeParameter.Value = value; }
        }

        /// <summary>
        /// Wraps the node that holds the ctc_grid_x array. Initialize rebinds the node, builds a
        /// new int array helper over its ctc_grid_x child, and then subscribes to the node's
        /// Modified event, which is relayed with this wrapper as sender.
        /// </summary>
        public class ctc_grid_x_tabClass
        {
            protected Parameter m_parameter;

            public ctc_grid_x_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Drop the old node's subscription before rebinding so that a reused wrapper
                    // does not relay events from two nodes.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // A new helper is created on each rebind, so a helper reference held elsewhere
                // keeps pointing at the previous array.
                ctc_grid_x = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ctc_grid_x"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Set only by Initialize; null while the wrapper is unbound.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> ctc_grid_x { get; private set; }
        }

        /// <summary>
        /// Same shape as the x-table wrapper, but bound to the ctc_grid_y array node.
        /// </summary>
        public class ctc_grid_y_tabClass
        {
            protected Parameter m_parameter;

            public ctc_grid_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Found by name inside this table's own node, not in the outer region node.
                ctc_grid_y = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("ctc_grid_y"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// The private setter keeps the helper tied to the bound node; callers change the array
            /// through the helper rather than by replacing it.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> ctc_grid_y { get; private set; }
        }

        /// <summary>
        /// Wraps the first of three interpolation lookup tables; the three wrappers differ only in
        /// the child name they look up, which is index 0 here.
        /// </summary>
        public class opg_interpolation_lut_0_tabClass
        {
            protected Parameter m_parameter;

            public opg_interpolation_lut_0_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // Every table in this file uses int as the helper's element type, so all nine
                // arrays are handled as signed integers.
                opg_interpolation_lut_0 = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("opg_interpolation_lut_0"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> opg_interpolation_lut_0 { get; private set; }
        }

        /// <summary>
        /// Second interpolation table wrapper, bound to opg_interpolation_lut_1.
        /// </summary>
        public class opg_interpolation_lut_1_tabClass
        {
            protected Parameter m_parameter;

            public opg_interpolation_lut_1_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                opg_interpolation_lut_1 = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("opg_interpolation_lut_1"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    // The null check avoids invoking the event when nothing is subscribed.
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> opg_interpolation_lut_1 { get; private set; }
        }

        /// <summary>
        /// Third interpolation table wrapper, bound to opg_interpolation_lut_2.
        /// </summary>
        public class opg_interpolation_lut_2_tabClass
        {
            protected Parameter m_parameter;

            public opg_interpolation_lut_2_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                // A null parameter leaves this wrapper unbound, which is the case when the outer
                // node's Find returns null for this table.
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                opg_interpolation_lut_2 = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("opg_interpolation_lut_2"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> opg_interpolation_lut_2 { get; private set; }
        }

        /// <summary>
        /// Wraps the x table of the distorted-input-to-undistorted grid and pairs with the y
        /// wrapper below. The two are bound independently, so nothing here checks that their arrays
        /// agree in length.
        /// </summary>
        public class distorted_input_to_undistorted_ldc_grid_x_tabClass
        {
            protected Parameter m_parameter;

            public distorted_input_to_undistorted_ldc_grid_x_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                // The child name is the table node's name without the _tab suffix, as it is for
                // every table in this file.
                distorted_input_to_undistorted_ldc_grid_x = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_x"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> distorted_input_to_undistorted_ldc_grid_x { get; private set; }
        }

        /// <summary>
        /// Y counterpart of the wrapper above, bound to distorted_input_to_undistorted_ldc_grid_y.
        /// </summary>
        public class distorted_input_to_undistorted_ldc_grid_y_tabClass
        {
            protected Parameter m_parameter;

            public distorted_input_to_undistorted_ldc_grid_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                distorted_input_to_undistorted_ldc_grid_y = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("distorted_input_to_undistorted_ldc_grid_y"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> distorted_input_to_undistorted_ldc_grid_y { get; private set; }
        }

        /// <summary>
        /// Wraps the x table of the undistorted-to-lens-distorted output grid and pairs with the y
        /// wrapper below.
        /// </summary>
        public class undistorted_to_lens_distorted_output_ld_grid_x_tabClass
        {
            protected Parameter m_parameter;

            public undistorted_to_lens_distorted_output_ld_grid_x_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                undistorted_to_lens_distorted_output_ld_grid_x = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_x"));
                // Subscribed after the helper is created, in the same order used by every wrapper
                // in this file.
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            public ParameterSimpleTypeArrayHelper<int> undistorted_to_lens_distorted_output_ld_grid_x { get; private set; }
        }

        /// <summary>
        /// Last table wrapper, bound to undistorted_to_lens_distorted_output_ld_grid_y.
        /// </summary>
        public class undistorted_to_lens_distorted_output_ld_grid_y_tabClass
        {
            protected Parameter m_parameter;

            public undistorted_to_lens_distorted_output_ld_grid_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            public event EventHandler Modified;

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    // Only the previous node is detached here. The outer class never rebinds this
                    // wrapper; it replaces it with a new instance instead.
                    m_parameter.Modified -= HeaderObject_Modified;
                }
                m_parameter = parameter;
                undistorted_to_lens_distorted_output_ld_grid_y = new ParameterSimpleTypeArrayHelper<int>(m_parameter.Find("undistorted_to_lens_distorted_output_ld_grid_y"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }

            /// <summary>
            /// Null until Initialize runs with a non-null node.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<int> undistorted_to_lens_distorted_output_ld_grid_y { get; private set; }
        }
    }
}
