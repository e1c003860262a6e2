/*
 * Holds one region's tuning state: the framework parameter it belongs to, a parameter wrapper, a
 * path, an ID, an optional window and twenty float adjustments. SaveSession and RestoreSession
 * write and read the path, the ID and the twenty floats through an IValueStore, using keys spelled
 * exactly as the field names. SetCurrentTriggerParameter binds the region to a parameter and, for
 * version 3.0.0 only, builds the wrapper. The properties give a second route to the same storage
 * as the public fields.
 */
namespace ASF
{
    using System;

    using System.Windows;

    using RalnoZa;
    using ChromatixFramework;

    public class RegionData
    {
        #region Instance variables
        /// <summary>
        /// Built by SetCurrentTriggerParameter or set through ParameterBase. It is not written by
        /// SaveSession, so a restore leaves it as it is.
        /// </summary>
        public ParameterBase m_ParameterBase;
        public Parameter m_RegionParameter;
        /// <summary>
        /// Saved and restored under the key "m_RegionPath", and also set directly or through
        /// RegionPath.
        /// </summary>
        public String m_RegionPath;
        /// <summary>
        /// Holds a reference only: it is not persisted, and it is cleared by the finalizer.
        /// </summary>
        public Window m_DataWindow;
        #endregion

        #region protected variables
        /// <summary>
        /// Protected, so outside code reaches it only through ID or RestoreSession. It is stored as
        /// a uint, and save and restore must both use that type.
        /// </summary>
        protected uint m_ID;
        #endregion public varibales

        #region public variables
        /// <summary>
        /// The twenty adjustments come in four groups: two activity normalizations, then six
        /// positive gains, six negative gains and six gain weights, each split into base/low/high
        /// or detail/noise/halo for layers 1 and 2. All twenty are persisted under their field
        /// names.
        /// </summary>
        public float m_layer_1_activity_normalization_lut_adj;
        public float m_layer_2_activity_normalization_lut_adj;

        public float m_layer_1_gain_positive_base_lut_adj;
        public float m_layer_1_gain_positive_low_lut_adj;
        public float m_layer_1_gain_positive_high_lut_adj;
        public float m_layer_2_gain_positive_base_lut_adj;
        public float m_layer_2_gain_positive_low_lut_adj;
        public float m_layer_2_gain_positive_high_lut_adj;

        public float m_layer_1_gain_negative_base_lut_adj;
        public float m_layer_1_gain_negative_low_lut_adj;
        public float m_layer_1_gain_negative_high_lut_adj;
        public float m_layer_2_gain_negative_base_lut_adj;
        public float m_layer_2_gain_negative_low_lut_adj;
        public float m_layer_2_gain_negative_high_lut_adj;

        public float m_layer_1_gain_weight_detail_lut_adj;
        public float m_layer_1_gain_weight_noise_lut_adj;
        public float m_layer_1_gain_weight_halo_lut_adj;
        public float m_layer_2_gain_weight_detail_lut_adj;
        public float m_layer_2_gain_weight_noise_lut_adj;
        public float m_layer_2_gain_weight_halo_lut_adj;
        #endregion public variables

        #region Constructors and destructors
        /// <summary>
        /// Every value assigned here equals the field's default for its type, so a new region has
        /// no parameter wrapper, path or window, ID 0 and all adjustments at 0.0. m_RegionParameter
        /// is not assigned and stays at its default of null.
        /// </summary>
        public RegionData()
        {
            m_ParameterBase = null;
            m_RegionPath = null;
            m_DataWindow = null;
            m_ID = 0;

            m_layer_1_activity_normalization_lut_adj = 0.0f;
            m_layer_2_activity_normalization_lut_adj = 0.0f;

            m_layer_1_gain_positive_base_lut_adj = 0.0f;
            m_layer_1_gain_positive_low_lut_adj = 0.0f;
            m_layer_1_gain_positive_high_lut_adj = 0.0f;
            m_layer_2_gain_positive_base_lut_adj = 0.0f;
            m_layer_2_gain_positive_low_lut_adj = 0.0f;
            m_layer_2_gain_positive_high_lut_adj = 0.0f;

            m_layer_1_gain_negative_base_lut_adj = 0.0f;
            m_layer_1_gain_negative_low_lut_adj = 0.0f;
            m_layer_1_gain_negative_high_lut_adj = 0.0f;
            m_layer_2_gain_negative_base_lut_adj = 0.0f;
            m_layer_2_gain_negative_low_lut_adj = 0.0f;
            m_layer_2_gain_negative_high_lut_adj = 0.0f;

            m_layer_1_gain_weight_detail_lut_adj = 0.0f;
            m_layer_1_gain_weight_noise_lut_adj = 0.0f;
            m_layer_1_gain_weight_halo_lut_adj = 0.0f;
            m_layer_2_gain_weight_detail_lut_adj = 0.0f;
            m_layer_2_gain_weight_noise_lut_adj = 0.0f;
            m_layer_2_gain_weight_halo_lut_adj = 0.0f;
        }

        /// <summary>
        /// Runs on the finalizer thread when the collector reclaims the instance. It only drops the
        /// reference and does not close or otherwise touch the Window.
        /// </summary>
        ~RegionData()
        {
            m_DataWindow = null;
        }
        #endregion constructors

        #region Session Save and Restore methods

        /// <summary>
        /// Writes twenty-two values: the path, the ID and the twenty floats, each keyed by
        /// moduleName, setName and the field's name, with null for the first two arguments of every
        /// call. The parameter objects and DataWindow are not written. A new field must be added
        /// here and in RestoreSession under the same key and type, or it will not round-trip.
        /// </summary>
        public void SaveSession(IValueStore session, string moduleName, string setName)
        {
            // A null path is passed through as is; what the store does with it depends on
            // IValueStore.
            session.SetValue<string>(null, null, moduleName, setName, "m_RegionPath", m_RegionPath);

            session.SetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);

            // Each key string must match the one in RestoreSession exactly, since the key, not the
            // field order, links a saved value to its field.
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_activity_normalization_lut_adj", m_layer_1_activity_normalization_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_activity_normalization_lut_adj", m_layer_2_activity_normalization_lut_adj);

            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_positive_base_lut_adj", m_layer_1_gain_positive_base_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_positive_low_lut_adj", m_layer_1_gain_positive_low_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_positive_high_lut_adj", m_layer_1_gain_positive_high_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_positive_base_lut_adj", m_layer_2_gain_positive_base_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_positive_low_lut_adj", m_layer_2_gain_positive_low_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_positive_high_lut_adj", m_layer_2_gain_positive_high_lut_adj);

            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_negative_base_lut_adj", m_layer_1_gain_negative_base_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_negative_low_lut_adj", m_layer_1_gain_negative_low_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_negative_high_lut_adj", m_layer_1_gain_negative_high_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_negative_base_lut_adj", m_layer_2_gain_negative_base_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_negative_low_lut_adj", m_layer_2_gain_negative_low_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_negative_high_lut_adj", m_layer_2_gain_negative_high_lut_adj);

            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_weight_detail_lut_adj", m_layer_1_gain_weight_detail_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_weight_noise_lut_adj", m_layer_1_gain_weight_noise_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_weight_halo_lut_adj", m_layer_1_gain_weight_halo_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_weight_detail_lut_adj", m_layer_2_gain_weight_detail_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_weight_noise_lut_adj", m_layer_2_gain_weight_noise_lut_adj);
            session.SetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_weight_halo_lut_adj", m_layer_2_gain_weight_halo_lut_adj);
        }

        /// <summary>
        /// Mirrors SaveSession key for key and type for type. Each call passes the field's current
        /// value as the last argument and assigns whatever GetValue returns, so the fields not
        /// listed here keep their values. Reading with a different type parameter than the one used
        /// to save (for example int instead of uint for m_ID) would not match the stored entry.
        /// </summary>
        public void RestoreSession(IValueStore session, string moduleName, string setName)
        {
            m_RegionPath = session.GetValue<string>(null, null, moduleName, setName, "m_RegionPath", m_RegionPath);

            // Read as uint to match the SetValue<uint> call in SaveSession.
            m_ID = session.GetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);

            // From here on, every float field is read back with its own name as the key, in the
            // same grouping as SaveSession.
            m_layer_1_activity_normalization_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_activity_normalization_lut_adj", m_layer_1_activity_normalization_lut_adj);
            m_layer_2_activity_normalization_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_activity_normalization_lut_adj", m_layer_2_activity_normalization_lut_adj);

            m_layer_1_gain_positive_base_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_positive_base_lut_adj", m_layer_1_gain_positive_base_lut_adj);
            m_layer_1_gain_positive_low_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_positive_low_lut_adj", m_layer_1_gain_positive_low_lut_adj);
            m_layer_1_gain_positive_high_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_positive_high_lut_adj", m_layer_1_gain_positive_high_lut_adj);
            m_layer_2_gain_positive_base_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_positive_base_lut_adj", m_layer_2_gain_positive_base_lut_adj);
            m_layer_2_gain_positive_low_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_positive_low_lut_adj", m_layer_2_gain_positive_low_lut_adj);
            m_layer_2_gain_positive_high_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_positive_high_lut_adj", m_layer_2_gain_positive_high_lut_adj);

            m_layer_1_gain_negative_base_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_negative_base_lut_adj", m_layer_1_gain_negative_base_lut_adj);
            m_layer_1_gain_negative_low_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_negative_low_lut_adj", m_layer_1_gain_negative_low_lut_adj);
            m_layer_1_gain_negative_high_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_negative_high_lut_adj", m_layer_1_gain_negative_high_lut_adj);
            m_layer_2_gain_negative_base_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_negative_base_lut_adj", m_layer_2_gain_negative_base_lut_adj);
            m_layer_2_gain_negative_low_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_negative_low_lut_adj", m_layer_2_gain_negative_low_lut_adj);
            m_layer_2_gain_negative_high_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_negative_high_lut_adj", m_layer_2_gain_negative_high_lut_adj);

            m_layer_1_gain_weight_detail_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_weight_detail_lut_adj", m_layer_1_gain_weight_detail_lut_adj);
            m_layer_1_gain_weight_noise_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_weight_noise_lut_adj", m_layer_1_gain_weight_noise_lut_adj);
            m_layer_1_gain_weight_halo_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_1_gain_weight_halo_lut_adj", m_layer_1_gain_weight_halo_lut_adj);
            m_layer_2_gain_weight_detail_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_weight_detail_lut_adj", m_layer_2_gain_weight_detail_lut_adj);
            m_layer_2_gain_weight_noise_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_weight_noise_lut_adj", m_layer_2_gain_weight_noise_lut_adj);
            m_layer_2_gain_weight_halo_lut_adj = session.GetValue<float>(null, null, moduleName, setName, "m_layer_2_gain_weight_halo_lut_adj", m_layer_2_gain_weight_halo_lut_adj);
        }

        #endregion Session Save and Restore methods

        #region debug code
        /// <summary>
        /// Logs a header line, then the ID and path on one line, then one "name = value" line for
        /// each of the eighteen gain adjustments, via ChromatixMain.Log. The values are formatted
        /// by String.Format using the current culture.
        /// </summary>
        public void PrintDebugInfo()
        {
            ChromatixMain.Log("ASF, " + "PrintDebugInfo.");
            string debugMsg = null;
            // The ID and path share one line, and a null path formats as an empty string.
            debugMsg = String.Format("{0} = {1}, {2} = {3}", "m_ID", m_ID, "m_RegionPath", m_RegionPath);
            ChromatixMain.Log(debugMsg);

            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_positive_base_lut_adj", m_layer_1_gain_positive_base_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_positive_low_lut_adj", m_layer_1_gain_positive_low_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_positive_high_lut_adj", m_layer_1_gain_positive_high_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_positive_base_lut_adj", m_layer_2_gain_positive_base_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_positive_low_lut_adj", m_layer_2_gain_positive_low_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_positive_high_lut_adj", m_layer_2_gain_positive_high_lut_adj);
            ChromatixMain.Log(debugMsg);

            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_negative_base_lut_adj", m_layer_1_gain_negative_base_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_negative_low_lut_adj", m_layer_1_gain_negative_low_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_negative_high_lut_adj", m_layer_1_gain_negative_high_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_negative_base_lut_adj", m_layer_2_gain_negative_base_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_negative_low_lut_adj", m_layer_2_gain_negative_low_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_negative_high_lut_adj", m_layer_2_gain_negative_high_lut_adj);
            ChromatixMain.Log(debugMsg);

            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_weight_detail_lut_adj", m_layer_1_gain_weight_detail_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_weight_noise_lut_adj", m_layer_1_gain_weight_noise_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_1_gain_weight_halo_lut_adj", m_layer_1_gain_weight_halo_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_weight_detail_lut_adj", m_layer_2_gain_weight_detail_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_weight_noise_lut_adj", m_layer_2_gain_weight_noise_lut_adj);
            ChromatixMain.Log(debugMsg);
            debugMsg = String.Format("{0} = {1}", "m_layer_2_gain_weight_halo_lut_adj", m_layer_2_gain_weight_halo_lut_adj);
            ChromatixMain.Log(debugMsg);
        }
        #endregion Debug code

        /// <summary>
        /// A null p changes nothing. Otherwise p is always stored as the region parameter, but a
        /// new ASF300 wrapper built from p and Reserved replaces m_ParameterBase only when the
        /// version is exactly 3.0.0. For example, (3, 0, 0) rebuilds the wrapper, while (3, 1, 0)
        /// updates only m_RegionParameter and keeps whatever wrapper, possibly null, was there
        /// before.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, Parameter Reserved, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;

                if (nMajor == 3 && nMinjor == 0 && Patch == 0)
                {
                    m_ParameterBase = new ASF300(p, Reserved);
                }
            }
        }

        #region public properties
        /// <summary>
        /// Plain accessor over the public m_ParameterBase, so setting either one changes the same
        /// value. Setting it here bypasses the version check in SetCurrentTriggerParameter.
        /// </summary>
        public ParameterBase ParameterBase
        {
            set
            {
                m_ParameterBase = value;
            }

            get
            {
                return m_ParameterBase;
            }
        }

        /// <summary>
        /// Same storage as m_RegionParameter. Setting it here does not rebuild ParameterBase the
        /// way SetCurrentTriggerParameter can.
        /// </summary>
        public Parameter RegionParameter
        {
            set
            {
                m_RegionParameter = value;
            }

            get
            {
                return m_RegionParameter;
            }
        }

        public String RegionPath
        {
            set
            {
                m_RegionPath = value;
            }

            get
            {
                return m_RegionPath;
            }
        }

        /// <summary>
        /// Stores only the reference; DataWindow is not saved or restored.
        /// </summary>
        public Window DataWindow
        {
            set
            {
                m_DataWindow = value;
            }

            get
            {
                return m_DataWindow;
            }
        }

        /// <summary>
        /// The only public way to read or set the protected m_ID outside a session restore.
        /// </summary>
        public uint ID
        {
            set
            {
                m_ID = value;
            }

            get
            {
                return m_ID;
            }
        }
        #endregion
    }
}
