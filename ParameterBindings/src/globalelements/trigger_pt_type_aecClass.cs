using System;
using System.Linq;

using RalnoZa;

namespace globalelements
{
    /// <summary>Trigger threshold points on control variables when all of them are not used.</summary>
    /// <remarks>
    /// Trigger threshold points on control variables when all of them are not used.
    /// </remarks>
    public class trigger_pt_type_aecClass
    {
        /// <summary>
        /// AEC start and end thresholds for lux index and gain, each read straight from its named
        /// child parameter.
        /// </summary>
        protected RalnoZa.Parameter m_parameter = null;

        public trigger_pt_type_aecClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
        {
            get { return (RalnoZa.Parameter)m_parameter; }
            set { this.Initialize(value); }
        }
        public event EventHandler Modified;

        /// <summary>
        /// Requires a non-null parameter; the old node's handler is removed before the new one is
        /// attached.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Unregister handler from any old parameter.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;


            // Signal PropertyChanged on header objects.
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified.Invoke(this, new EventArgs());
            }
        }
        /// <summary>Parameter for lux_idx_start of type float</summary>
        /// <remarks>
        /// Start point for the lux index for the cs3 lut indexed on lux index trigger.
        /// </remarks>
        public RalnoZa.Parameter lux_idx_startParameter
        {
            get { return m_parameter["lux_idx_start"]; }
        }
        /// <summary>Parameter lux_idx_start of type float</summary>
        /// <remarks>
        /// Start point for the lux index for the cs3 lut indexed on lux index trigger.
        /// </remarks>
        public float lux_idx_start
        {
            // Unboxing cast; a stored double rather than a float makes it throw.
            get { return (float)lux_idx_startParameter.Value; }
            set { lux_idx_startParameter.Value = value; }
        }

        /// <summary>Parameter for lux_idx_end of type float</summary>
        /// <remarks>
        /// End point for the lux index for the cs3 lut indexed on lux index trigger.
        /// </remarks>
        public RalnoZa.Parameter lux_idx_endParameter
        {
            get { return m_parameter["lux_idx_end"]; }
        }
        /// <summary>Parameter lux_idx_end of type float</summary>
        /// <remarks>
        /// End point for the lux index for the cs3 lut indexed on lux index trigger.
        /// </remarks>
        public float lux_idx_end
        {
            get { return (float)lux_idx_endParameter.Value; }
            set { lux_idx_endParameter.Value = value; }
        }

        /// <summary>Parameter for gain_start of type float</summary>
        /// <remarks>
        /// Start point for the gain for the cs3 lut indexed on gain trigger.
        /// </remarks>
        public RalnoZa.Parameter gain_startParameter
        {
            get { return m_parameter["gain_start"]; }
        }
        /// <summary>Parameter gain_start of type float</summary>
        /// <remarks>
        /// Start point for the gain for the cs3 lut indexed on gain trigger.
        /// </remarks>
        public float gain_start
        {
            // Start and end are stored separately; nothing here checks that start is at most end.
            get { return (float)gain_startParameter.Value; }
            set { gain_startParameter.Value = value; }
        }

        /// <summary>Parameter for gain_end of type float</summary>
        /// <remarks>
        /// End point for the gain for the cs3 lut indexed on gain trigger.
        /// </remarks>
        public RalnoZa.Parameter gain_endParameter
        {
            get { return m_parameter["gain_end"]; }
        }
        /// <summary>Parameter gain_end of type float</summary>
        /// <remarks>
        /// End point for the gain for the cs3 lut indexed on gain trigger.
        /// </remarks>
        public float gain_end
        {
            get { return (float)gain_endParameter.Value; }
            set { gain_endParameter.Value = value; }
        }

    } // class trigger_pt_type_aecClass
} // namespace globalelements
