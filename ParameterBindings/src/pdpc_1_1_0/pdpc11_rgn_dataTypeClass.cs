/*
 * Exposes six region fields of one node as typed properties, two floats and four uints. Each
 * property reads and writes the Value of a named child that is looked up on every access. The
 * class relays the node's Modified with itself as sender and rebinds through the Parameter setter.
 */
using System;
using RalnoZa;

namespace pdpc_1_1_0
{
    public class pdpc11_rgn_dataTypeClass
    {
        protected Parameter m_parameter;
        /// <summary>
        /// Built with null, it stays unbound, and every typed accessor would then dereference a
        /// null node.
        /// </summary>
        public pdpc11_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter) Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (null != Modified)
            {
                Modified(this, new EventArgs());
            }
        }
        public Parameter fmax_pixel_q6Parameter { get { return m_parameter["fmax_pixel_q6"]; } }
        /// <summary>
        /// The float getter unboxes Value, so the node must hold a boxed float; a boxed double
        /// fails the cast.
        /// </summary>
        public float fmax_pixel_q6 { get { return (float) fmax_pixel_q6Parameter.Value; } set { fmax_pixel_q6Parameter.Value = value; } }
        
        public Parameter fmin_pixel_q6Parameter { get { return m_parameter["fmin_pixel_q6"]; } }
        public float fmin_pixel_q6 { get { return (float) fmin_pixel_q6Parameter.Value; } set { fmin_pixel_q6Parameter.Value = value; } }
        
        public Parameter bp_offset_g_pixelParameter { get { return m_parameter["bp_offset_g_pixel"]; } }
        /// <summary>
        /// The same holds for uint: a boxed int in Value fails to unbox, while this setter stores a
        /// boxed uint.
        /// </summary>
        public uint bp_offset_g_pixel { get { return (uint) bp_offset_g_pixelParameter.Value; } set { bp_offset_g_pixelParameter.Value = value; } }
        
        public Parameter bp_offset_rb_pixelParameter { get { return m_parameter["bp_offset_rb_pixel"]; } }
        public uint bp_offset_rb_pixel { get { return (uint) bp_offset_rb_pixelParameter.Value; } set { bp_offset_rb_pixelParameter.Value = value; } }
        
        public Parameter t2_bp_offset_g_pixelParameter { get { return m_parameter["t2_bp_offset_g_pixel"]; } }
        /// <summary>
        /// The t2 pair mirrors the g and rb offsets above under separate names.
        /// </summary>
        public uint t2_bp_offset_g_pixel { get { return (uint) t2_bp_offset_g_pixelParameter.Value; } set { t2_bp_offset_g_pixelParameter.Value = value; } }
        
        public Parameter t2_bp_offset_rb_pixelParameter { get { return m_parameter["t2_bp_offset_rb_pixel"]; } }
        public uint t2_bp_offset_rb_pixel { get { return (uint) t2_bp_offset_rb_pixelParameter.Value; } set { t2_bp_offset_rb_pixelParameter.Value = value; } }
    }
}
