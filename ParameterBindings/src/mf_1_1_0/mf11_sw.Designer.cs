namespace mf_1_1_0
{

    public class mod_mf11_lens_zoom_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;

        public mod_mf11_lens_zoom_dataTypeClass.lens_zoom_dataClass lens_zoom_data;

        protected RalnoZa.Parameter m_parameter;

        public mod_mf11_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            this.lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("lens_zoom_trigger"));
            this.lens_zoom_data = new mod_mf11_lens_zoom_dataTypeClass.lens_zoom_dataClass(this.m_parameter.Find("lens_zoom_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((Modified != null))
            {
                Modified(this, new System.EventArgs());
            }
        }

        public class lens_zoom_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            private System.Collections.Generic.List<mod_mf11_post_scale_ratio_dataTypeClass> mod_mf11_post_scale_ratio_dataList;

            public lens_zoom_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                this.mod_mf11_post_scale_ratio_dataList = new System.Collections.Generic.List<mod_mf11_post_scale_ratio_dataTypeClass>();
                if (this.m_parameter.Find("mod_mf11_post_scale_ratio_data") != null) this.mod_mf11_post_scale_ratio_dataCount = (uint)this.m_parameter.Find("mod_mf11_post_scale_ratio_data").Count;
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public uint mod_mf11_post_scale_ratio_dataCount
            {
                get
                {
                    return (uint)this.mod_mf11_post_scale_ratio_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter p = this.m_parameter["mod_mf11_post_scale_ratio_data"];
                    p.Count = (int)value;

                    while ((this.mod_mf11_post_scale_ratio_dataList.Count > p.Count))
                    {
                        this.mod_mf11_post_scale_ratio_dataList.RemoveAt((this.mod_mf11_post_scale_ratio_dataList.Count - 1));
                    }

                    while ((this.mod_mf11_post_scale_ratio_dataList.Count < p.Count))
                    {
                        this.mod_mf11_post_scale_ratio_dataList.Add(new mod_mf11_post_scale_ratio_dataTypeClass(p[this.mod_mf11_post_scale_ratio_dataList.Count]));
                    }
                }
            }

            public mod_mf11_post_scale_ratio_dataTypeClass[] mod_mf11_post_scale_ratio_data
            {
                get
                {
                    return this.mod_mf11_post_scale_ratio_dataList.ToArray();
                }
            }

            public void mod_mf11_post_scale_ratio_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_mf11_post_scale_ratio_data"];
                p.Insert(index);
                this.mod_mf11_post_scale_ratio_dataList.Insert(index, new mod_mf11_post_scale_ratio_dataTypeClass(p[index]));
            }

            public void mod_mf11_post_scale_ratio_dataRemoveAt(int index)
            {
                this.m_parameter["mod_mf11_post_scale_ratio_data"].RemoveAt(index);
                this.mod_mf11_post_scale_ratio_dataList.RemoveAt(index);
            }
        }
    }

    public class mod_mf11_lens_posn_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;

        public mod_mf11_lens_posn_dataTypeClass.lens_posn_dataClass lens_posn_data;

        protected RalnoZa.Parameter m_parameter;

        public mod_mf11_lens_posn_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            this.lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("lens_posn_trigger"));
            this.lens_posn_data = new mod_mf11_lens_posn_dataTypeClass.lens_posn_dataClass(this.m_parameter.Find("lens_posn_data"));
            this.m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((Modified != null))
            {
                Modified(this, new System.EventArgs());
            }
        }

        public class lens_posn_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            private System.Collections.Generic.List<mod_mf11_lens_zoom_dataTypeClass> mod_mf11_lens_zoom_dataList;

            public lens_posn_dataClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                this.mod_mf11_lens_zoom_dataList = new System.Collections.Generic.List<mod_mf11_lens_zoom_dataTypeClass>();
                if (this.m_parameter.Find("mod_mf11_lens_zoom_data") != null) this.mod_mf11_lens_zoom_dataCount = (uint)this.m_parameter.Find("mod_mf11_lens_zoom_data").Count;
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public uint mod_mf11_lens_zoom_dataCount
            {
                get
                {
                    return (uint)this.mod_mf11_lens_zoom_dataList.Count;
                }
                set
                {
                    RalnoZa.Parameter p = this.m_parameter["mod_mf11_lens_zoom_data"];
                    p.Count = (int)value;
                    while ((this.mod_mf11_lens_zoom_dataList.Count > p.Count))
                    {
                        this.mod_mf11_lens_zoom_dataList.RemoveAt((this.mod_mf11_lens_zoom_dataList.Count - 1));
                    }

                    while ((this.mod_mf11_lens_zoom_dataList.Count < p.Count))
                    {
                        this.mod_mf11_lens_zoom_dataList.Add(new mod_mf11_lens_zoom_dataTypeClass(p[this.mod_mf11_lens_zoom_dataList.Count]));
                    }

                }
            }

            public mod_mf11_lens_zoom_dataTypeClass[] mod_mf11_lens_zoom_data
            {
                get
                {
                    return this.mod_mf11_lens_zoom_dataList.ToArray();
                }
            }

            public void mod_mf11_lens_zoom_dataInsert(int index)
            {
                RalnoZa.Parameter p = this.m_parameter["mod_mf11_lens_zoom_data"];
                p.Insert(index);
                this.mod_mf11_lens_zoom_dataList.Insert(index, new mod_mf11_lens_zoom_dataTypeClass(p[index]));
            }

            public void mod_mf11_lens_zoom_dataRemoveAt(int index)
            {
                this.m_parameter["mod_mf11_lens_zoom_data"].RemoveAt(index);
                this.mod_mf11_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }

    public class chromatix_mf11_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        private System.Collections.Generic.List<mod_mf11_lens_posn_dataTypeClass> mod_mf11_lens_posn_dataList;

        public chromatix_mf11_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            this.mod_mf11_lens_posn_dataList = new System.Collections.Generic.List<mod_mf11_lens_posn_dataTypeClass>();
            if (this.m_parameter.Find("mod_mf11_lens_posn_data") != null) this.mod_mf11_lens_posn_dataCount = (uint)this.m_parameter.Find("mod_mf11_lens_posn_data").Count;
            this.m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((Modified != null))
            {
                Modified(this, new System.EventArgs());
            }
        }

        public uint mod_mf11_lens_posn_dataCount
        {
            get
            {
                return (uint)this.mod_mf11_lens_posn_dataList.Count;
            }
            set
            {
                RalnoZa.Parameter p = this.m_parameter["mod_mf11_lens_posn_data"];
                p.Count = (int)value;
                while ((this.mod_mf11_lens_posn_dataList.Count > p.Count))
                {
                    this.mod_mf11_lens_posn_dataList.RemoveAt((this.mod_mf11_lens_posn_dataList.Count - 1));
                }
                

                while ((this.mod_mf11_lens_posn_dataList.Count < p.Count))
                {
                    this.mod_mf11_lens_posn_dataList.Add(new mod_mf11_lens_posn_dataTypeClass(p[this.mod_mf11_lens_posn_dataList.Count]));
                }
                
            }
        }

        public mod_mf11_lens_posn_dataTypeClass[] mod_mf11_lens_posn_data
        {
            get
            {
                return this.mod_mf11_lens_posn_dataList.ToArray();
            }
        }

        public void mod_mf11_lens_posn_dataInsert(int index)
        {
            RalnoZa.Parameter p = this.m_parameter["mod_mf11_lens_posn_data"];
            p.Insert(index);
            this.mod_mf11_lens_posn_dataList.Insert(index, new mod_mf11_lens_posn_dataTypeClass(p[index]));
        }

        public void mod_mf11_lens_posn_dataRemoveAt(int index)
        {
            this.m_parameter["mod_mf11_lens_posn_data"].RemoveAt(index);
            this.mod_mf11_lens_posn_dataList.RemoveAt(index);
        }
    }

    public class chromatix_mf11_reserveTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public chromatix_mf11_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;
            this.m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((Modified != null))
            {
                Modified(this, new System.EventArgs());
            }
        }

        public RalnoZa.Parameter mfsr_disable_gainParameter
        {
            get
            {
                return this.m_parameter["mfsr_disable_gain"];
            }
        }

        public float mfsr_disable_gain
        {
            get
            {
                return ((float)(this.mfsr_disable_gainParameter.Value));
            }
            set
            {
                this.mfsr_disable_gainParameter.Value = value;
            }
        }
    }

    public class chromatix_mf11TypeClass
    {
        public enable_sectionClass enable_section;

        public module_versionClass module_version;

        public parameter_versionClass parameter_version;

        public control_variablesClass control_variables;

        public control_methodClass control_method;

        public dynamic_enable_triggersClass dynamic_enable_triggers;

        public chromatix_mf11_reserveTypeClass chromatix_mf11_reserve;

        public chromatix_mf11_coreTypeClass chromatix_mf11_core;

        protected RalnoZa.Parameter m_parameter;

        public chromatix_mf11TypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = null;
            if ((parameter != null))
            {
                this.Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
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

        public event System.EventHandler Modified;

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if ((this.m_parameter != null))
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }

            m_parameter = parameter;

            this.enable_section = new chromatix_mf11TypeClass.enable_sectionClass(this.m_parameter.Find("enable_section"));
            this.module_version = new chromatix_mf11TypeClass.module_versionClass(this.m_parameter.Find("module_version"));
            this.parameter_version = new chromatix_mf11TypeClass.parameter_versionClass(this.m_parameter.Find("parameter_version"));
            this.control_variables = new chromatix_mf11TypeClass.control_variablesClass(this.m_parameter.Find("control_variables"));
            this.control_method = new chromatix_mf11TypeClass.control_methodClass(this.m_parameter.Find("control_method"));
            this.dynamic_enable_triggers = new chromatix_mf11TypeClass.dynamic_enable_triggersClass(this.m_parameter.Find("dynamic_enable_triggers"));
            this.chromatix_mf11_reserve = new chromatix_mf11_reserveTypeClass(this.m_parameter.Find("chromatix_mf11_reserve"));
            this.chromatix_mf11_core = new chromatix_mf11_coreTypeClass(this.m_parameter.Find("chromatix_mf11_core"));

            this.m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if ((Modified != null))
            {
                Modified(this, new System.EventArgs());
            }
        }

        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.Parameter enable_mfnrParameter
            {
                get
                {
                    return this.m_parameter["enable_mfnr"];
                }
            }

            public int enable_mfnr
            {
                get
                {
                    return ((int)(this.enable_mfnrParameter.Value));
                }
                set
                {
                    this.enable_mfnrParameter.Value = value;
                }
            }
        }

        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return this.m_parameter["major_revision"];
                }
            }

            public int major_revision
            {
                get
                {
                    return ((int)(this.major_revisionParameter.Value));
                }
                set
                {
                    this.major_revisionParameter.Value = value;
                }
            }

            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return this.m_parameter["minor_revision"];
                }
            }

            public int minor_revision
            {
                get
                {
                    return ((int)(this.minor_revisionParameter.Value));
                }
                set
                {
                    this.minor_revisionParameter.Value = value;
                }
            }

            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return this.m_parameter["incr_revision"];
                }
            }

            public int incr_revision
            {
                get
                {
                    return ((int)(this.incr_revisionParameter.Value));
                }
                set
                {
                    this.incr_revisionParameter.Value = value;
                }
            }
        }

        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    this.m_parameter.Modified -= HeaderObject_Modified;
                }

                this.m_parameter = parameter;
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return this.m_parameter["revision"];
                }
            }

            public string revision
            {
                get
                {
                    return ((string)(this.revisionParameter.Value));
                }
                set
                {
                    this.revisionParameter.Value = value;
                }
            }
        }

        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;

            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {

                    this.m_parameter.Modified -= HeaderObject_Modified;
                }

                this.m_parameter = parameter;
                this.control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(this.m_parameter.Find("control_var_type"));
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
        }

        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;

            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return this.m_parameter["aec_exp_control"];
                }
            }

            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    return ((ispglobalelements.tuning_control_aec_typeEnum)(this.aec_exp_controlParameter.Value));
                }
                set
                {
                    this.aec_exp_controlParameter.Value = value;
                }
            }

            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    return this.m_parameter["aec_hdr_control"];
                }
            }

            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    return ((ispglobalelements.tuning_control_aec_hdr_typeEnum)(this.aec_hdr_controlParameter.Value));
                }
                set
                {
                    this.aec_hdr_controlParameter.Value = value;
                }
            }
        }

        public class dynamic_enable_triggersClass
        {
            public enable_mfnrClass enable_mfnr;

            protected RalnoZa.Parameter m_parameter;

            public dynamic_enable_triggersClass(RalnoZa.Parameter parameter = null)
            {
                this.m_parameter = null;
                if ((parameter != null))
                {
                    this.Initialize(parameter);
                }
            }

            public RalnoZa.Parameter Parameter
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

            public event System.EventHandler Modified;

            private void Initialize(RalnoZa.Parameter parameter)
            {
                if ((this.m_parameter != null))
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                }

                m_parameter = parameter;

                this.enable_mfnr = new chromatix_mf11TypeClass.dynamic_enable_triggersClass.enable_mfnrClass(this.m_parameter.Find("enable_mfnr"));
                this.m_parameter.Modified += HeaderObject_Modified;
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if ((Modified != null))
                {
                    Modified(this, new System.EventArgs());
                }
            }

            public class enable_mfnrClass
            {
                public ispglobalelements.trigger_pt_couplet_typeClass hyst_trigger;

                protected RalnoZa.Parameter m_parameter;

                public enable_mfnrClass(RalnoZa.Parameter parameter = null)
                {
                    this.m_parameter = null;
                    if ((parameter != null))
                    {
                        this.Initialize(parameter);
                    }
                }

                public RalnoZa.Parameter Parameter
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

                public event System.EventHandler Modified;

                private void Initialize(RalnoZa.Parameter parameter)
                {
                    if ((this.m_parameter != null))
                    {
                        this.m_parameter.Modified -= HeaderObject_Modified;
                    }

                    this.m_parameter = parameter;

                    this.hyst_trigger = new ispglobalelements.trigger_pt_couplet_typeClass(this.m_parameter.Find("hyst_trigger"));
                    this.m_parameter.Modified += HeaderObject_Modified;
                }

                private void HeaderObject_Modified(object sender, System.EventArgs e)
                {
                    if ((Modified != null))
                    {
                        Modified(this, new System.EventArgs());
                    }
                }

                public RalnoZa.Parameter enableParameter
                {
                    get
                    {
                        return this.m_parameter["enable"];
                    }
                }
                
                public int enable
                {
                    get
                    {
                        return ((int)(this.enableParameter.Value));
                    }
                    set
                    {
                        this.enableParameter.Value = value;
                    }
                }

                public RalnoZa.Parameter hyst_control_varParameter
                {
                    get
                    {
                        return this.m_parameter["hyst_control_var"];
                    }
                }

                public ispglobalelements.control_var_typeEnum hyst_control_var
                {
                    get
                    {
                        return ((ispglobalelements.control_var_typeEnum)(this.hyst_control_varParameter.Value));
                    }
                    set
                    {
                        this.hyst_control_varParameter.Value = value;
                    }
                }

                public RalnoZa.Parameter hyst_modeParameter
                {
                    get
                    {
                        return this.m_parameter["hyst_mode"];
                    }
                }

                public ispglobalelements.hyst_directionEnum hyst_mode
                {
                    get
                    {
                        return ((ispglobalelements.hyst_directionEnum)(this.hyst_modeParameter.Value));
                    }
                    set
                    {
                        this.hyst_modeParameter.Value = value;
                    }
                }
            }

            
        }
    }

    public class mf11_swClass : chromatix_mf11TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 1;
        public const ushort PATCH = 0;
        private bool m_valid;

        public mf11_swClass(RalnoZa.ParameterSet pipeline) : base()
        {
            this.m_valid = true;
            try
            {
                this.Parameter = pipeline["mf11_sw"];
            }
            catch
            {
                this.m_valid = false;
            }
        }

        public bool Valid
        {
            get
            {
                return this.m_valid;
            }
        }
    }
}
