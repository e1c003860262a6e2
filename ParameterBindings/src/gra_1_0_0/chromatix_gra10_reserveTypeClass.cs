using System;
using System.Linq;

using RalnoZa;

namespace gra_1_0_0
{
    /// <summary>
    /// Reserved dithering settings for GRA, read and written straight through to named child
    /// parameters.
    /// </summary>
    public class chromatix_gra10_reserveTypeClass
    {
        protected RalnoZa.Parameter m_parameter = null;

        public chromatix_gra10_reserveTypeClass(RalnoZa.Parameter parameter = null)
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
        /// Requires a non-null parameter; rebinding moves the Modified subscription to the new
        /// node.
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
        /// <summary>Parameter for enable_dithering_y of type ispcommon.dithering_controls_type</summary>
        /// <remarks>
        /// Controls <b>Toggle between enable/disable dithering for 10-bit to 8-bit down-conversion of Y</b> functionality.
        /// <br/>
        /// Valid values:
        /// <ul>
        /// <li>0 - <b>off.</b> Turns off dithering Y function.</li>
        /// <li>1 - <b>on.</b> Turns on dithering Y function.</li>
        /// </ul>
        /// </remarks>
        public RalnoZa.Parameter enable_dithering_yParameter
        {
            get { return m_parameter["enable_dithering_y"]; }
        }
        /// <summary>Parameter enable_dithering_y of type ispcommon.dithering_controls_type</summary>
        /// <remarks>
        /// Controls <b>Toggle between enable/disable dithering for 10-bit to 8-bit down-conversion of Y</b> functionality.
        /// <br/>
        /// Valid values:
        /// <ul>
        /// <li>0 - <b>off.</b> Turns off dithering Y function.</li>
        /// <li>1 - <b>on.</b> Turns on dithering Y function.</li>
        /// </ul>
        /// </remarks>
        public uint enable_dithering_y
        {
            // Unboxing cast; it throws if the stored value is not boxed as uint.
            get { return (uint)enable_dithering_yParameter.Value; }
            set { enable_dithering_yParameter.Value = value; }
        }

        /// <summary>Parameter for enable_dithering_c of type ispcommon.dithering_controls_type</summary>
        /// <remarks>
        /// Controls <b>Toggle between enable/disable dithering for 10-bit to 8-bit down-conversion of CbCr</b> functionality.
        /// <br/>
        /// Valid values:
        /// <ul>
        /// <li>0 - <b>off.</b> Turns off dithering CbCr function.</li>
        /// <li>1 - <b>on.</b> Turns on dithering CbCr function.</li>
        /// </ul>
        /// </remarks>
        public RalnoZa.Parameter enable_dithering_cParameter
        {
            get { return m_parameter["enable_dithering_c"]; }
        }
        /// <summary>Parameter enable_dithering_c of type ispcommon.dithering_controls_type</summary>
        /// <remarks>
        /// Controls <b>Toggle between enable/disable dithering for 10-bit to 8-bit down-conversion of CbCr</b> functionality.
        /// <br/>
        /// Valid values:
        /// <ul>
        /// <li>0 - <b>off.</b> Turns off dithering CbCr function.</li>
        /// <li>1 - <b>on.</b> Turns on dithering CbCr function.</li>
        /// </ul>
        /// </remarks>
        public uint enable_dithering_c
        {
            get { return (uint)enable_dithering_cParameter.Value; }
            set { enable_dithering_cParameter.Value = value; }
        }

        /// <summary>Parameter for mcg_a of type uint8</summary>
        /// <remarks>
        /// Value of 'a' for the Multiplicative Congruential Generator. Used to calculate next dither pattern.
        /// <br/>
        /// Valid range is 5 to 197
        /// </remarks>
        public RalnoZa.Parameter mcg_aParameter
        {
            get { return m_parameter["mcg_a"]; }
        }
        /// <summary>Parameter mcg_a of type uint8</summary>
        /// <remarks>
        /// Value of 'a' for the Multiplicative Congruential Generator. Used to calculate next dither pattern.
        /// <br/>
        /// Valid range is 5 to 197
        /// </remarks>
        public uint mcg_a
        {
            // The cast is an unboxing; it only succeeds when the stored value is a boxed uint, so
            // the valid range 5 to 197 is not enforced here.
            get { return (uint)mcg_aParameter.Value; }
            set { mcg_aParameter.Value = value; }
        }

        /// <summary>Parameter for skip_ahead_a_jump of type uint16</summary>
        /// <remarks>
        /// Next dither value (the "jump" distance) is calculated by:
        /// <br/>
        /// Dither_value = (a * Dither_value) % (2^15-1)
        /// </remarks>
        public RalnoZa.Parameter skip_ahead_a_jumpParameter
        {
            get { return m_parameter["skip_ahead_a_jump"]; }
        }
        /// <summary>Parameter skip_ahead_a_jump of type uint16</summary>
        /// <remarks>
        /// Next dither value (the "jump" distance) is calculated by:
        /// <br/>
        /// Dither_value = (a * Dither_value) % (2^15-1)
        /// </remarks>
        public uint skip_ahead_a_jump
        {
            // Example from the remark: with a = 5 and a value of 10000, the next value is 50000 %
            // 32767 = 17233.
            get { return (uint)skip_ahead_a_jumpParameter.Value; }
            set { skip_ahead_a_jumpParameter.Value = value; }
        }
    } // class chromatix_gra10_reserveTypeClass
} // namespace gra_1_0_0
