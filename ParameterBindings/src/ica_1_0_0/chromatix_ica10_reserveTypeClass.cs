/*
 * Wraps one node of a parameter tree and exposes six of its named children as uint properties,
 * which read and write each value through the node and keep no copy here. The constructor or the
 * Parameter setter binds the node through Initialize, which moves the Modified subscription from
 * any earlier node to the new one. When the bound node raises Modified, the wrapper raises its own
 * Modified event with itself as sender, so listeners only need to subscribe here.
 */
using System;
using RalnoZa;

namespace ica_1_0_0
{
    public class chromatix_ica10_reserveTypeClass
    {
        /// <summary>
        /// Bound node; stays null until the constructor receives a non-null parameter or the
        /// Parameter setter is used.
        /// </summary>
        protected Parameter m_parameter;

        public chromatix_ica10_reserveTypeClass(Parameter parameter = null)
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
            // Rebinding through the setter expects a non-null value, because Initialize subscribes
            // to it without checking.
            set { Initialize(value); }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Detach from the old node first so that its later changes no longer raise this
                // wrapper's Modified event.
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                // The original sender and arguments are dropped, so subscribers see this wrapper
                // and an empty EventArgs.
                Modified(this, new EventArgs());
            }
        }

        public Parameter opg_invalid_output_treatment_calculateParameter
        {
            // The child is looked up by name on each access, so a rebind through Parameter changes
            // what every accessor below reads and writes.
            get { return m_parameter["opg_invalid_output_treatment_calculate"]; }
        }

        public uint opg_invalid_output_treatment_calculate
        {
            get { return (uint)opg_invalid_output_treatment_calculateParameter.Value; }
            set { opg_invalid_output_treatment_calculateParameter.Value = value; }
        }

        public Parameter opg_invalid_output_treatment_yParameter
        {
            get { return m_parameter["opg_invalid_output_treatment_y"]; }
        }

        public uint opg_invalid_output_treatment_y
        {
            get { return (uint)opg_invalid_output_treatment_yParameter.Value; }
            set { opg_invalid_output_treatment_yParameter.Value = value; }
        }

        public Parameter opg_invalid_output_treatment_cbParameter
        {
            get { return m_parameter["opg_invalid_output_treatment_cb"]; }
        }

        public uint opg_invalid_output_treatment_cb
        {
            get { return (uint)opg_invalid_output_treatment_cbParameter.Value; }
            set { opg_invalid_output_treatment_cbParameter.Value = value; }
        }

        public Parameter opg_invalid_output_treatment_crParameter
        {
            get { return m_parameter["opg_invalid_output_treatment_cr"]; }
        }

        public uint opg_invalid_output_treatment_cr
        {
            get { return (uint)opg_invalid_output_treatment_crParameter.Value; }
            set { opg_invalid_output_treatment_crParameter.Value = value; }
        }

        public Parameter distorted_input_to_undistorted_ldc_grid_validParameter
        {
            get { return m_parameter["distorted_input_to_undistorted_ldc_grid_valid"]; }
        }

        public uint distorted_input_to_undistorted_ldc_grid_valid
        {
            get { return (uint)distorted_input_to_undistorted_ldc_grid_validParameter.Value; }
            set { distorted_input_to_undistorted_ldc_grid_validParameter.Value = value; }
        }

        public Parameter undistorted_to_lens_distorted_output_ld_grid_validParameter
        {
            get { return m_parameter["undistorted_to_lens_distorted_output_ld_grid_valid"]; }
        }

        public uint undistorted_to_lens_distorted_output_ld_grid_valid
        {
            get { return (uint)undistorted_to_lens_distorted_output_ld_grid_validParameter.Value; }
            set { undistorted_to_lens_distorted_output_ld_grid_validParameter.Value = value; }
        }
    }
}
