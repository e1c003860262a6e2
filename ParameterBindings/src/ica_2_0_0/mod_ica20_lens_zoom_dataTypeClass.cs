/*
 * Binds one element of a lens position's mod_ica20_lens_zoom_data array. It holds a
 * lens_zoom_trigger and a nested lens_zoom_dataClass, which keeps one mod_ica20_aec_dataTypeClass
 * wrapper per element of its mod_ica20_aec_data child. Rebinding rebuilds both children and
 * refills that list from the child's current count. Edits through the count setter, Insert and
 * RemoveAt update the parameter array before the list, which keeps indexes matched.
 */
namespace ica_2_0_0
{
    public class mod_ica20_lens_zoom_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass lens_zoom_trigger;
        public mod_ica20_lens_zoom_dataTypeClass.lens_zoom_dataClass lens_zoom_data;
        protected RalnoZa.Parameter m_parameter = null;

        public mod_ica20_lens_zoom_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            if (parameter != null)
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
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            this.m_parameter = parameter;
            this.lens_zoom_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("lens_zoom_trigger"));
            // If the lens_zoom_data child is missing, the nested wrapper is unbound and has no
            // list, so its aec members cannot be used.
            this.lens_zoom_data = new mod_ica20_lens_zoom_dataTypeClass.lens_zoom_dataClass(this.m_parameter.Find("lens_zoom_data"));
            this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Mirrors the mod_ica20_aec_data child array, with list index n wrapping element n.
        /// </summary>
        public class lens_zoom_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            private System.Collections.Generic.List<ica_2_0_0.mod_ica20_aec_dataTypeClass> mod_ica20_aec_dataList;

            public lens_zoom_dataClass(RalnoZa.Parameter parameter = null)
            {
                if (parameter != null)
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
                if (this.m_parameter != null)
                {
                    this.m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                this.m_parameter = parameter;
                // Replaced on each rebind, so wrappers of the old node are dropped before the
                // count assignment below refills the list.
                this.mod_ica20_aec_dataList = new System.Collections.Generic.List<ica_2_0_0.mod_ica20_aec_dataTypeClass>();
                // A missing child yields 0. Then the Count setter, which uses the indexer on that
                // child, is skipped.
                if (this.m_parameter.Find("mod_ica20_aec_data") != null) this.mod_ica20_aec_dataCount = (uint)this.m_parameter.Find("mod_ica20_aec_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public uint mod_ica20_aec_dataCount
            {
                get
                {
                    // Returns the list size. It equals the parameter's count only while the array
                    // is changed through this class.
                    return (uint)this.mod_ica20_aec_dataList.Count;
                }

                set
                {
                    RalnoZa.Parameter arrayParameter = this.m_parameter["mod_ica20_aec_data"];
                    // Resized on the parameter first. The two loops then fit the list to that
                    // read-back count, e.g. 4 to 2 removes indexes 3 and 2.
                    arrayParameter.Count = (int)value;
                    while (this.mod_ica20_aec_dataList.Count > arrayParameter.Count)
                    {
                        this.mod_ica20_aec_dataList.RemoveAt(this.mod_ica20_aec_dataList.Count - 1);
                    }

                    while (this.mod_ica20_aec_dataList.Count < arrayParameter.Count)
                    {
                        this.mod_ica20_aec_dataList.Add(new mod_ica20_aec_dataTypeClass(arrayParameter[this.mod_ica20_aec_dataList.Count]));
                    }
                }
            }

            public mod_ica20_aec_dataTypeClass[] mod_ica20_aec_data
            {
                get
                {
                    // A new array on each call; the wrappers in it are the same objects the list
                    // holds.
                    return this.mod_ica20_aec_dataList.ToArray();
                }
            }

            public void mod_ica20_aec_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = this.m_parameter["mod_ica20_aec_data"];
                arrayParameter.Insert(index);
                // The list insert uses the same index after the parameter insert, so later
                // wrappers shift by one on both sides.
                this.mod_ica20_aec_dataList.Insert(index, new mod_ica20_aec_dataTypeClass(arrayParameter[index]));
            }

            public void mod_ica20_aec_dataRemoveAt(int index)
            {
                this.m_parameter["mod_ica20_aec_data"].RemoveAt(index);
                // The parameter is removed first; a throw there skips the list removal, and the
                // two stay in step.
                this.mod_ica20_aec_dataList.RemoveAt(index);
            }
        }
    }
}
