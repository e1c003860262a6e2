using System;
using System.Collections.Generic;
using System.Linq;

using RalnoZa;

namespace gra_1_0_0
{
    /// <summary>
    /// Root GRA tuning structure; binding it builds every section wrapper from the child nodes with
    /// matching names.
    /// </summary>
    public class chromatix_gra10TypeClass
    {
        // class enable_sectionClass
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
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
            /// <summary>Parameter for gra_enable of type ispcommon.on_off_flag_type</summary>
            /// <remarks>
            /// Controls enable of GRA
            /// <br/>
            /// Valid values:
            /// <ul>
            /// <li>0 - <b>off</b> turn off the block.</li>
            /// <li>1 - <b>on</b> turn on the block.</li>
            /// </ul>
            /// </remarks>
            public RalnoZa.Parameter gra_enableParameter
            {
                get { return m_parameter["gra_enable"]; }
            }
            /// <summary>Parameter gra_enable of type ispcommon.on_off_flag_type</summary>
            /// <remarks>
            /// Controls enable of GRA
            /// <br/>
            /// Valid values:
            /// <ul>
            /// <li>0 - <b>off</b> turn off the block.</li>
            /// <li>1 - <b>on</b> turn on the block.</li>
            /// </ul>
            /// </remarks>
            public int gra_enable
            {
                // Reads through an int unboxing, unlike the dithering flags, which read as uint.
                get { return (int)gra_enableParameter.Value; }
                set { gra_enableParameter.Value = value; }
            }

        } // class enable_sectionClass

        public enable_sectionClass enable_section;

        // class module_versionClass
        /// <summary>Structure representing a module version</summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public module_versionClass(RalnoZa.Parameter parameter = null)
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
            /// <summary>Parameter for major_revision of type int</summary>
            /// <remarks>
            /// main module revision: changed when we get interface changes
            /// <br/>
            /// Note: Min: 0, Max: 65536, Step: 1
            /// </remarks>
            public RalnoZa.Parameter major_revisionParameter
            {
                get { return m_parameter["major_revision"]; }
            }
            /// <summary>Parameter major_revision of type int</summary>
            /// <remarks>
            /// main module revision: changed when we get interface changes
            /// <br/>
            /// Note: Min: 0, Max: 65536, Step: 1
            /// </remarks>
            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }

            /// <summary>Parameter for minor_revision of type int</summary>
            /// <remarks>
            /// minor revision: changed when we change parameters that do not alter the interface
            /// <br/>
            /// Note: Min: 0, Max: 65536, Step: 1
            /// </remarks>
            public RalnoZa.Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }
            /// <summary>Parameter minor_revision of type int</summary>
            /// <remarks>
            /// minor revision: changed when we change parameters that do not alter the interface
            /// <br/>
            /// Note: Min: 0, Max: 65536, Step: 1
            /// </remarks>
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }

            /// <summary>Parameter for incr_revision of type int</summary>
            /// <remarks>
            /// incremental revision: changed when we change only the module implementation
            /// <br/>
            /// Note: Min: 0, Max: 65536, Step: 1
            /// </remarks>
            public RalnoZa.Parameter incr_revisionParameter
            {
                get { return m_parameter["incr_revision"]; }
            }
            /// <summary>Parameter incr_revision of type int</summary>
            /// <remarks>
            /// incremental revision: changed when we change only the module implementation
            /// <br/>
            /// Note: Min: 0, Max: 65536, Step: 1
            /// </remarks>
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }

        } // class module_versionClass

        public module_versionClass module_version;

        // class parameter_versionClass
        /// <summary>Structure representing a parameters version</summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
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
            /// <summary>Parameter for revision of type string</summary>
            public RalnoZa.Parameter revisionParameter
            {
                get { return m_parameter["revision"]; }
            }
            /// <summary>Parameter revision of type string</summary>
            public string revision
            {
                // A stored value that is not a string makes this cast throw.
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }

        } // class parameter_versionClass

        public parameter_versionClass parameter_version;

        // class control_variablesClass
        /// <summary>Control variables.</summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public control_variablesClass(RalnoZa.Parameter parameter = null)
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

            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Unregister handler from any old parameter.
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;

                // Setup the array helpers.
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));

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
            /// <summary>Parameter for control_var_type of type ispcommon.control_var_type_typeEnum</summary>
            /// <remarks>
            /// Control Variable Types
            /// <br/>
            /// Valid values are:
            /// <ul>
            /// <li>0 - <b>AEC_GAIN.</b> For AEC gain trigger</li>
            /// <li>1 - <b>AEC_LUXINDEX.</b> For AEC luxindex trigger</li>
            /// <li>2 - <b>AEC_BRIGHTNESS.</b> reserved for future use</li>
            /// <li>3 - <b>AWB_COLOR_TEMPERATURE.</b> reserved for future use</li>
            /// <li>4 - <b>AWB_AGW_DIST_INDEX.</b> reserved for future use</li>
            /// <li>5 - <b>ASD_HDR_GAIN.</b> reserved for future use</li>
            /// <li>6 - <b>CV_HDR_GTM.</b> reserved for future use</li>
            /// <li>7 - <b>ZOOM_FACTOR.</b> reserved for future use</li>
            /// <li>8 - <b>AEC_STATS.</b> reserved for future use</li>
            /// <li>9 - <b>AEC_SCE_FACTOR.</b> reserved for future use</li>
            /// <li>10 - <b>DIGITAL_GAIN.</b> reserved for future use</li>
            /// <li>11 - <b>AWB_GAIN.</b> reserved for future use</li>
            /// <li>12 - <b>AWB_STATS.</b> reserved for future use</li>
            /// <li>13 - <b>CONTRAST_INDEX.</b> reserved for future use</li>
            /// <li>14 - <b>ASD_BACKLIGHT_SEVERITY.</b> reserved for future use</li>
            /// <li>15 - <b>ASD_DAYLIGHT_FACE_SEVERITY.</b> reserved for future use</li>
            /// <li>16 - <b>ULTRA_LOW_LIGHT_INDEX.</b> reserved for future use</li>
            /// <li>17 - <b>W_LED_LOW_LIGHT_INDEX.</b> reserved for future use</li>
            /// <li>18 - <b>SCENE_COMPLEXITY.</b> reserved for future use</li>
            /// <li>19 - <b>DOWNSCALE_INDEX.</b> reserved for future use</li>
            /// <li>20 - <b>SYSTEM_GLOBAL_CONFIDENCE.</b> reserved for future use</li>
            /// <li>21 - <b>MAX_NUM_CONTROL_VARS.</b> number of control variable types</li>
            /// </ul>
            /// </remarks>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }

        } // class control_variablesClass

        public control_variablesClass control_variables;

        // class control_methodClass
        /// <summary>List of Control Methods.</summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter = null;

            public control_methodClass(RalnoZa.Parameter parameter = null)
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
            /// <summary>Parameter for aec_exp_control of type ispcommon.tuning_control_aec_typeEnum</summary>
            /// <remarks>
            /// AEC control method.
            /// <br/>
            /// Valid values are: MANUAL and AUTO.
            /// <br/>
            /// Note: Default: "AUTO"
            /// </remarks>
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }
            /// <summary>Parameter aec_exp_control of type ispcommon.tuning_control_aec_typeEnum</summary>
            /// <remarks>
            /// AEC control method.
            /// <br/>
            /// Valid values are: MANUAL and AUTO.
            /// <br/>
            /// Note: Default: "AUTO"
            /// </remarks>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // Unboxing cast to the enum; it throws when the stored value is boxed as a
                // different type.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }

        } // class control_methodClass

        public control_methodClass control_method;

        // class dynamic_enable_triggersClass
        public class dynamic_enable_triggersClass
        {
            // class gra_enableClass
            /// <summary>Dynamic Enable Trigger Object for GRA</summary>
            public class gra_enableClass
            {
                /// <summary>
                /// Bound in Initialize; it is null until this object is given a parameter.
                /// </summary>
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;
protected RalnoZa.Parameter m_parameter = null;

                public gra_enableClass(RalnoZa.Parameter parameter = null)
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
                /// Rebuilds hyst_trigger from the child node; a missing child leaves it unbound.
                /// </summary>
                private void Initialize(RalnoZa.Parameter parameter)
                {
                    // Unregister handler from any old parameter.
                    if (m_parameter != null)
                    {
                        m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                    }
                    m_parameter = parameter;


                    // Setup the inherited structure classes.
                    hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(m_parameter.Find("hyst_trigger"));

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
                /// <summary>Parameter for enable of type int</summary>
                /// <remarks>
                /// Enable Flag
                /// <br/>
                /// Note: Min: 0, Max: 1, Step: 1, Default: 1
                /// </remarks>
                public RalnoZa.Parameter enableParameter
                {
                    get { return m_parameter["enable"]; }
                }
                /// <summary>Parameter enable of type int</summary>
                /// <remarks>
                /// Enable Flag
                /// <br/>
                /// Note: Min: 0, Max: 1, Step: 1, Default: 1
                /// </remarks>
                public int enable
                {
                    get { return (int)enableParameter.Value; }
                    set { enableParameter.Value = value; }
                }

                /// <summary>Parameter for hyst_control_var of type ispcommon.control_var_typeEnum</summary>
                /// <remarks>
                /// Specify the control variable for hysteresis
                /// <br/>
                /// Valid values are:
                /// <ul>
                /// <li>0 - <b>CONTROL_AEC_GAIN.</b> Use AEC gain as the control variable for the hysteresis</li>
                /// <li>1 - <b>CONTROL_AEC_LUXINDEX.</b> Use AEC lux index as the control variable for the hysteresis</li>
                /// </ul>
                /// </remarks>
                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get { return m_parameter["hyst_control_var"]; }
                }
                /// <summary>Parameter hyst_control_var of type ispcommon.control_var_typeEnum</summary>
                /// <remarks>
                /// Specify the control variable for hysteresis
                /// <br/>
                /// Valid values are:
                /// <ul>
                /// <li>0 - <b>CONTROL_AEC_GAIN.</b> Use AEC gain as the control variable for the hysteresis</li>
                /// <li>1 - <b>CONTROL_AEC_LUXINDEX.</b> Use AEC lux index as the control variable for the hysteresis</li>
                /// </ul>
                /// <br/>
                /// Note: Default: "CONTROL_AEC_GAIN"
                /// </remarks>
                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    // The remark lists only values 0 and 1, and the cast does not check that the
                    // value is one of them.
                    get { return (ispglobalelements.control_var_typeEnum)hyst_control_varParameter.Value; }
                    set { hyst_control_varParameter.Value = value; }
                }

                /// <summary>Parameter for hyst_mode of type ispcommon.hyst_direction_typeEnum</summary>
                /// <remarks>
                /// Trigger direction for state transition
                /// <br/>
                /// Valid values are:
                /// <ul>
                /// <li>0 - <b>OFF.</b> From high to low</li>
                /// <li>1 - <b>OFF2ON.</b> From low to high</li>
                /// </ul>
                /// <br/>
                /// Note: Default: "OFF"
                /// </remarks>
                public RalnoZa.Parameter hyst_modeParameter
                {
                    get { return m_parameter["hyst_mode"]; }
                }
                /// <summary>Parameter hyst_mode of type ispcommon.hyst_direction_typeEnum</summary>
                /// <remarks>
                /// Trigger direction for state transition
                /// <br/>
                /// Valid values are:
                /// <ul>
                /// <li>0 - <b>OFF.</b> From high to low</li>
                /// <li>1 - <b>OFF2ON.</b> From low to high</li>
                /// </ul>
                /// <br/>
                /// Note: Default: "OFF"
                /// </remarks>
                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    // Boxed values of any type other than hyst_directionEnum make this cast throw.
                    get { return (ispglobalelements.hyst_directionEnum)hyst_modeParameter.Value; }
                    set { hyst_modeParameter.Value = value; }
                }

            } // class gra_enableClass

            public gra_enableClass gra_enable;

protected RalnoZa.Parameter m_parameter = null;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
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
            /// Creates a new gra_enable wrapper; subscribers to the old one are not moved across.
            /// </summary>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                // Unregister handler from any old parameter.
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
                }
                m_parameter = parameter;


                // Setup the inherited structure classes.
                gra_enable = new gra_enableClass(m_parameter.Find("gra_enable"));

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
        } // class dynamic_enable_triggersClass

        public dynamic_enable_triggersClass dynamic_enable_triggers;
public chromatix_gra10_reserveTypeClass chromatix_gra10_reserve;

        public chromatix_gra10_coreTypeClass chromatix_gra10_core;protected RalnoZa.Parameter m_parameter = null;

        public chromatix_gra10TypeClass(RalnoZa.Parameter parameter = null)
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
        /// Each section gets its node through Find, so a missing section yields a wrapper with a
        /// null parameter rather than an error here.
        /// </summary>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Unregister handler from any old parameter.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            m_parameter = parameter;


            // Setup the inherited structure classes.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_gra10_reserve = new chromatix_gra10_reserveTypeClass(m_parameter.Find("chromatix_gra10_reserve"));
            // Every child wrapper also subscribes to its own node; this object's Modified comes
            // only from the root node.
            chromatix_gra10_core = new chromatix_gra10_coreTypeClass(m_parameter.Find("chromatix_gra10_core"));

            // Signal PropertyChanged on header objects.
            m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Raised with this wrapper as sender, so listeners never see the underlying node directly.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified.Invoke(this, new EventArgs());
            }
        }
    } // class chromatix_gra10TypeClass
} // namespace gra_1_0_0
