/*
 * Wraps the "y_weight_lut" child of a bound Parameter in a uint array helper. It also re-raises
 * the parameter's Modified event with the wrapper as sender. Binding happens in the constructor or
 * later through the Parameter setter, and both paths end in Initialize.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gra_1_0_0
{
    public partial class gra10_rgn_dataTypeClass
    {

        public class y_weight_lut_tabClass
        {
        

            /// <summary>
            /// A null argument skips Initialize, which leaves m_parameter and y_weight_lut null
            /// until Parameter is assigned.
            /// </summary>
            public y_weight_lut_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Removes the handler from the old parameter first, so rebinding moves the
            /// subscription instead of adding a second one. The array helper is created anew from
            /// the Find result, which may be null.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                y_weight_lut = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("y_weight_lut"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            public event EventHandler Modified;
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            protected Parameter m_parameter;

            public ParameterSimpleTypeArrayHelper<uint> y_weight_lut { get; private set; }

        }
    }
}
