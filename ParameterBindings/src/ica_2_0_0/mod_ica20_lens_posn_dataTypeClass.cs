/*
 * Binds one element of the core mod_ica20_lens_posn_data array. It holds a lens_posn_trigger and a
 * nested lens_posn_dataClass, which in turn keeps one mod_ica20_lens_zoom_dataTypeClass wrapper
 * per element of its mod_ica20_lens_zoom_data child, index for index. Each rebind rebuilds both
 * children, and the nested list is refilled from the current element count. The count setter,
 * Insert and RemoveAt change the parameter array first and the list second. Each level passes on
 * only its own node's Modified event.
 */
namespace ica_2_0_0
{
    public class mod_ica20_lens_posn_dataTypeClass
    {
        public ispglobalelements.trigger_pt_typeClass lens_posn_trigger;
        public mod_ica20_lens_posn_dataTypeClass.lens_posn_dataClass lens_posn_data;
        protected RalnoZa.Parameter m_parameter = null;

        public mod_ica20_lens_posn_dataTypeClass(RalnoZa.Parameter parameter = null)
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
            this.lens_posn_trigger = new ispglobalelements.trigger_pt_typeClass(this.m_parameter.Find("lens_posn_trigger"));
            // A missing lens_posn_data child gives an unbound lens_posn_dataClass whose list is
            // null, so its count, array and edit members would throw.
            this.lens_posn_data = new mod_ica20_lens_posn_dataTypeClass.lens_posn_dataClass(this.m_parameter.Find("lens_posn_data"));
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
        /// Keeps a wrapper list whose position n always wraps element n of the node's
        /// mod_ica20_lens_zoom_data child, as long as edits go through this class.
        /// </summary>
        public class lens_posn_dataClass
        {
            protected RalnoZa.Parameter m_parameter = null;
            private System.Collections.Generic.List<ica_2_0_0.mod_ica20_lens_zoom_dataTypeClass> mod_ica20_lens_zoom_dataList;

            public lens_posn_dataClass(RalnoZa.Parameter parameter = null)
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
                // A new list on every rebind drops the previous node's wrappers. The count
                // assignment below then refills it; a child with 3 entries gives wrappers for
                // indexes 0, 1 and 2.
                this.mod_ica20_lens_zoom_dataList = new System.Collections.Generic.List<ica_2_0_0.mod_ica20_lens_zoom_dataTypeClass>();
                // A missing child gives 0; the Count setter looks the child up with the indexer, so
                // it is skipped then.
                if (this.m_parameter.Find("mod_ica20_lens_zoom_data") != null) this.mod_ica20_lens_zoom_dataCount = (uint)this.m_parameter.Find("mod_ica20_lens_zoom_data").Count;
                this.m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            public uint mod_ica20_lens_zoom_dataCount
            {
                get
                {
                    return (uint)this.mod_ica20_lens_zoom_dataList.Count;
                }

                set
                {
                    RalnoZa.Parameter arrayParameter = this.m_parameter["mod_ica20_lens_zoom_data"];
                    // The parameter is resized first. The loops then fit the list to the count
                    // read back from it, keeping existing wrappers and adding or dropping only at
                    // the end.
                    arrayParameter.Count = (int)value;
                    while (this.mod_ica20_lens_zoom_dataList.Count > arrayParameter.Count)
                    {
                        this.mod_ica20_lens_zoom_dataList.RemoveAt(this.mod_ica20_lens_zoom_dataList.Count - 1);
                    }

                    while (this.mod_ica20_lens_zoom_dataList.Count < arrayParameter.Count)
                    {
                        // Each new wrapper binds the element at the list's current length, so
                        // growing from 2 to 4 wraps elements 2 and then 3.
                        this.mod_ica20_lens_zoom_dataList.Add(new mod_ica20_lens_zoom_dataTypeClass(arrayParameter[this.mod_ica20_lens_zoom_dataList.Count]));
                    }
                }
            }

            public mod_ica20_lens_zoom_dataTypeClass[] mod_ica20_lens_zoom_data
            {
                get
                {
                    // ToArray returns a new array on each call. Replacing its slots changes
                    // nothing here, but its entries are the same wrapper objects the list holds.
                    return this.mod_ica20_lens_zoom_dataList.ToArray();
                }
            }

            public void mod_ica20_lens_zoom_dataInsert(int index)
            {
                RalnoZa.Parameter arrayParameter = this.m_parameter["mod_ica20_lens_zoom_data"];
                arrayParameter.Insert(index);
                // Bound after the parameter insert, so the wrapper wraps the new element.
                // Insert(0) on [A,B] gives [new,A,B] in both.
                this.mod_ica20_lens_zoom_dataList.Insert(index, new mod_ica20_lens_zoom_dataTypeClass(arrayParameter[index]));
            }

            public void mod_ica20_lens_zoom_dataRemoveAt(int index)
            {
                this.m_parameter["mod_ica20_lens_zoom_data"].RemoveAt(index);
                // Runs only if the parameter's RemoveAt returned, so a throw there leaves both
                // sides unchanged and still aligned.
                this.mod_ica20_lens_zoom_dataList.RemoveAt(index);
            }
        }
    }
}
