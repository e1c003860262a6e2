namespace cc_1_2_0
{
    /// <summary>
    /// Provides a strong-typed version of Parameter for mod_cc12_led_idx_dataType.
    /// </summary>
    public class mod_cc12_led_idx_dataTypeClass
    {
        /// <summary>
        /// Provides a strong-typed version of led_idx_dataClass for led_idx_data.
        /// </summary>
        public led_idx_dataClass led_idx_data;

        protected RalnoZa.Parameter m_parameter;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="mod_cc12_led_idx_dataTypeClass"/> class
        /// </summary>
        /// <param name="parameter">Source Parameter</param>
        public mod_cc12_led_idx_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            // A null argument leaves the wrapper unbound. Every accessor then dereferences a null
            // m_parameter until the Parameter property is assigned.
            m_parameter = null;
             if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the associated parameter
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Occurs when the value of any accessible field/property is changed
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Provides the parameter initialization
        /// </summary>
        /// <param name="parameter">Parameter to initialized from.</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // The handler is detached from the previous parameter first. Rebinding would otherwise
            // leave the old parameter still raising this object's Modified event. A new delegate
            // built from the same method compares equal, so the removal matches the earlier
            // subscription.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Find may return null when the child is absent. The child wrapper then stays unbound
            // instead of throwing here.
            led_idx_data = new led_idx_dataClass(m_parameter.Find("led_idx_data"));

            // Only events raised by m_parameter itself are forwarded. The child wrappers' own
            // Modified events are not subscribed here.
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
        /// </summary>
        /// <param name="sender">Object which was modified.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Listeners receive this wrapper as the sender, not the parameter that raised the
            // event.
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Gets led_idx_trigger parameter
        /// </summary>
        public RalnoZa.Parameter led_idx_triggerParameter
        {
            get
            {
                return m_parameter["led_idx_trigger"];
            }
        }
        /// <remarks>
        /// int cc_1_2_0.mod_cc12_led_idx_dataType.led_idx_trigger
        /// </remarks>
        public int led_idx_trigger
        {
            get
            {
                // The cast unboxes the stored value, so it must hold a boxed int exactly. A boxed
                // value of another numeric type throws InvalidCastException.
                return (int)this.led_idx_triggerParameter.Value;
            }
            set
            {
                this.led_idx_triggerParameter.Value = value;
            }
        }

        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for mod_cc12_led_idx_data.
        /// </summary>
        public class led_idx_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            private System.Collections.Generic.List<mod_cc12_aec_dataTypeClass> mod_cc12_aec_dataList;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="led_idx_dataClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public led_idx_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                mod_cc12_aec_dataList = new System.Collections.Generic.List<mod_cc12_aec_dataTypeClass>();
                // The list must exist before this assignment, because the Count setter reads its
                // length. Starting from an empty list means one wrapper is built for each element
                // already in the parameter. For example, 3 stored elements give wrappers for
                // indexes 0, 1 and 2. When no child of that name is found, the count is 0 and no
                // wrappers are built.
                if (this.m_parameter.Find("mod_cc12_aec_data") != null) this.mod_cc12_aec_dataCount = (uint)this.m_parameter.Find("mod_cc12_aec_data").Count;

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <remarks>
            /// uint cc_1_2_0.mod_cc12_led_idx_dataType.led_idx_dataType.mod_cc12_aec_dataCount
            /// </remarks>
            public uint mod_cc12_aec_dataCount
            {
                get
                {
                    return (uint)this.mod_cc12_aec_dataList.Count;
                }
                set
                {
                    var parameter = this.m_parameter["mod_cc12_aec_data"];
                    // The underlying parameter is resized first, and the wrapper list is then
                    // trimmed or grown to match parameter.Count. Wrappers that are kept stay bound
                    // to their old elements, and only the tail changes. For example, going from 3
                    // to 5 adds wrappers for indexes 3 and 4, and going from 5 to 2 drops the
                    // wrappers at 4 and 3. The (int) cast turns a value above int.MaxValue into a
                    // negative number.
                    parameter.Count = (int)value;
                    // Remove extra field objects left over from the last parameter
                    while (this.mod_cc12_aec_dataList.Count > parameter.Count)
                    {
                        this.mod_cc12_aec_dataList.RemoveAt(this.mod_cc12_aec_dataList.Count - 1);
                    }
                    // Add more field objects to match the new parameter length
                    while (this.mod_cc12_aec_dataList.Count < parameter.Count)
                    {
                        // The list length doubles as the index of the next element, so each new
                        // wrapper binds to the parameter element at the same position.
                        this.mod_cc12_aec_dataList.Add(new mod_cc12_aec_dataTypeClass(parameter[this.mod_cc12_aec_dataList.Count]));
                    }
                }
            }
            /// <remarks>
            /// mod_cc12_aec_dataTypeClass [] cc_1_2_0.mod_cc12_led_idx_dataType.led_idx_dataType.mod_cc12_aec_data
            /// </remarks>
            public mod_cc12_aec_dataTypeClass[] mod_cc12_aec_data
            {
                get
                {
                    // ToArray returns a new array on each call. Replacing entries in that array
                    // does not change the list, so resizing has to go through the count, insert
                    // and remove members.
                    return this.mod_cc12_aec_dataList.ToArray();
                }
            }
            /// <remarks>
            /// void cc_1_2_0.mod_cc12_led_idx_dataType.led_idx_dataType.mod_cc12_aec_dataInsert(int)
            /// </remarks>
            /// <param name="index">target array location</param>
            public void mod_cc12_aec_dataInsert(int index)
            {
                var parameter = this.m_parameter["mod_cc12_aec_data"];
                // The parameter gets its new element first, so that parameter[index] below refers
                // to it. The wrapper is then inserted at the same index to keep list position i
                // paired with parameter element i.
                parameter.Insert(index);
                this.mod_cc12_aec_dataList.Insert(index, new mod_cc12_aec_dataTypeClass(parameter[index]));
            }
            /// <remarks>
            /// void cc_1_2_0.mod_cc12_led_idx_dataType.led_idx_dataType.mod_cc12_aec_dataRemoveAt(int)
            /// </remarks>
            /// <param name="index">target array location</param>
            public void mod_cc12_aec_dataRemoveAt(int index)
            {
                // The parameter is changed before the list. If this call throws, the list is left
                // untouched. Both removals must use the same index, or the wrappers shift out of
                // step with the elements.
                this.m_parameter["mod_cc12_aec_data"].RemoveAt(index);
                this.mod_cc12_aec_dataList.RemoveAt(index);
            }
        }
    }
}

namespace cc_1_2_0
{
    /// <summary>
    /// Provides a strong-typed version of Parameter for mod_cc12_hdr_aec_dataType.
    /// </summary>
    public class mod_cc12_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// Provides a strong-typed version of trigger_pt_type_aec_hdrClass for hdr_aec_trigger.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        /// <summary>
        /// Provides a strong-typed version of hdr_aec_dataClass for hdr_aec_data.
        /// </summary>
        public hdr_aec_dataClass hdr_aec_data;

        protected RalnoZa.Parameter m_parameter;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="mod_cc12_hdr_aec_dataTypeClass"/> class
        /// </summary>
        /// <param name="parameter">Source Parameter</param>
        public mod_cc12_hdr_aec_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
             if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the associated parameter
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Occurs when the value of any accessible field/property is changed
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Provides the parameter initialization
        /// </summary>
        /// <param name="parameter">Parameter to initialized from.</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Find may return null for either child. The matching wrapper is then created unbound
            // rather than failing here.
            hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            // Subscribing comes last, after the child wrappers are built, so that Modified is
            // never forwarded while this object is only partly rebound.
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
        /// </summary>
        /// <param name="sender">Object which was modified.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for mod_cc12_hdr_aec_data.
        /// </summary>
        public class hdr_aec_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            private System.Collections.Generic.List<mod_cc12_led_idx_dataTypeClass> mod_cc12_led_idx_dataList;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="hdr_aec_dataClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public hdr_aec_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                mod_cc12_led_idx_dataList = new System.Collections.Generic.List<mod_cc12_led_idx_dataTypeClass>();
                // The list must exist before this assignment, because the Count setter reads its
                // length. Starting from an empty list means one wrapper is built for each existing
                // element. When no child of that name is found, the count is 0 and no wrappers are
                // built.
                if (this.m_parameter.Find("mod_cc12_led_idx_data") != null) this.mod_cc12_led_idx_dataCount = (uint)this.m_parameter.Find("mod_cc12_led_idx_data").Count;

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <remarks>
            /// uint cc_1_2_0.mod_cc12_hdr_aec_dataType.hdr_aec_dataType.mod_cc12_led_idx_dataCount
            /// </remarks>
            public uint mod_cc12_led_idx_dataCount
            {
                get
                {
                    return (uint)this.mod_cc12_led_idx_dataList.Count;
                }
                set
                {
                    var parameter = this.m_parameter["mod_cc12_led_idx_data"];
                    // The parameter is resized before the wrapper list so that both loops can
                    // compare against the new parameter.Count. Existing wrappers are kept, and
                    // only trailing ones are removed or added. The (int) cast turns a value above
                    // int.MaxValue into a negative number.
                    parameter.Count = (int)value;
                    // Remove extra field objects left over from the last parameter
                    while (this.mod_cc12_led_idx_dataList.Count > parameter.Count)
                    {
                        this.mod_cc12_led_idx_dataList.RemoveAt(this.mod_cc12_led_idx_dataList.Count - 1);
                    }
                    // Add more field objects to match the new parameter length
                    while (this.mod_cc12_led_idx_dataList.Count < parameter.Count)
                    {
                        // The list length doubles as the index of the next element, so each new
                        // wrapper binds to the parameter element at the same position.
                        this.mod_cc12_led_idx_dataList.Add(new mod_cc12_led_idx_dataTypeClass(parameter[this.mod_cc12_led_idx_dataList.Count]));
                    }
                }
            }
            /// <remarks>
            /// mod_cc12_led_idx_dataTypeClass [] cc_1_2_0.mod_cc12_hdr_aec_dataType.hdr_aec_dataType.mod_cc12_led_idx_data
            /// </remarks>
            public mod_cc12_led_idx_dataTypeClass[] mod_cc12_led_idx_data
            {
                get
                {
                    // ToArray returns a new array on each call. Replacing entries in that array
                    // does not change the list, so resizing has to go through the count, insert
                    // and remove members.
                    return this.mod_cc12_led_idx_dataList.ToArray();
                }
            }
            /// <remarks>
            /// void cc_1_2_0.mod_cc12_hdr_aec_dataType.hdr_aec_dataType.mod_cc12_led_idx_dataInsert(int)
            /// </remarks>
            /// <param name="index">target array location</param>
            public void mod_cc12_led_idx_dataInsert(int index)
            {
                var parameter = this.m_parameter["mod_cc12_led_idx_data"];
                // The parameter gets its new element first, so that parameter[index] below refers
                // to it. The wrapper is inserted at the same index to keep the list aligned with
                // the parameter.
                parameter.Insert(index);
                this.mod_cc12_led_idx_dataList.Insert(index, new mod_cc12_led_idx_dataTypeClass(parameter[index]));
            }
            /// <remarks>
            /// void cc_1_2_0.mod_cc12_hdr_aec_dataType.hdr_aec_dataType.mod_cc12_led_idx_dataRemoveAt(int)
            /// </remarks>
            /// <param name="index">target array location</param>
            public void mod_cc12_led_idx_dataRemoveAt(int index)
            {
                // The parameter is changed before the list. If this call throws, the list is left
                // untouched. Both removals must use the same index to keep the list and the
                // parameter aligned.
                this.m_parameter["mod_cc12_led_idx_data"].RemoveAt(index);
                this.mod_cc12_led_idx_dataList.RemoveAt(index);
            }
        }
    }
}

namespace cc_1_2_0
{
    /// <summary>
    /// Provides a strong-typed version of Parameter for mod_cc12_drc_gain_dataType.
    /// </summary>
    public class mod_cc12_drc_gain_dataTypeClass
    {
        /// <summary>
        /// Provides a strong-typed version of trigger_pt_typeClass for drc_gain_trigger.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        /// <summary>
        /// Provides a strong-typed version of drc_gain_dataClass for drc_gain_data.
        /// </summary>
        public drc_gain_dataClass drc_gain_data;

        protected RalnoZa.Parameter m_parameter;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="mod_cc12_drc_gain_dataTypeClass"/> class
        /// </summary>
        /// <param name="parameter">Source Parameter</param>
        public mod_cc12_drc_gain_dataTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
             if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the associated parameter
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Occurs when the value of any accessible field/property is changed
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Provides the parameter initialization
        /// </summary>
        /// <param name="parameter">Parameter to initialized from.</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Find may return null for either child. The matching wrapper is then created unbound
            // rather than failing here.
            drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
        /// </summary>
        /// <param name="sender">Object which was modified.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for mod_cc12_drc_gain_data.
        /// </summary>
        public class drc_gain_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            private System.Collections.Generic.List<mod_cc12_hdr_aec_dataTypeClass> mod_cc12_hdr_aec_dataList;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="drc_gain_dataClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public drc_gain_dataClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                mod_cc12_hdr_aec_dataList = new System.Collections.Generic.List<mod_cc12_hdr_aec_dataTypeClass>();
                // The list must exist before this assignment, because the Count setter reads its
                // length. Starting from an empty list means one wrapper is built for each existing
                // element. When no child of that name is found, the count is 0 and no wrappers are
                // built.
                if (this.m_parameter.Find("mod_cc12_hdr_aec_data") != null) this.mod_cc12_hdr_aec_dataCount = (uint)this.m_parameter.Find("mod_cc12_hdr_aec_data").Count;

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <remarks>
            /// uint cc_1_2_0.mod_cc12_drc_gain_dataType.drc_gain_dataType.mod_cc12_hdr_aec_dataCount
            /// </remarks>
            public uint mod_cc12_hdr_aec_dataCount
            {
                get
                {
                    return (uint)this.mod_cc12_hdr_aec_dataList.Count;
                }
                set
                {
                    var parameter = this.m_parameter["mod_cc12_hdr_aec_data"];
                    // The parameter is resized before the wrapper list so that both loops can
                    // compare against the new parameter.Count. Existing wrappers are kept, and
                    // only trailing ones are removed or added. The (int) cast turns a value above
                    // int.MaxValue into a negative number.
                    parameter.Count = (int)value;
                    // Remove extra field objects left over from the last parameter
                    while (this.mod_cc12_hdr_aec_dataList.Count > parameter.Count)
                    {
                        this.mod_cc12_hdr_aec_dataList.RemoveAt(this.mod_cc12_hdr_aec_dataList.Count - 1);
                    }
                    // Add more field objects to match the new parameter length
                    while (this.mod_cc12_hdr_aec_dataList.Count < parameter.Count)
                    {
                        // The list length doubles as the index of the next element, so each new
                        // wrapper binds to the parameter element at the same position.
                        this.mod_cc12_hdr_aec_dataList.Add(new mod_cc12_hdr_aec_dataTypeClass(parameter[this.mod_cc12_hdr_aec_dataList.Count]));
                    }
                }
            }
            /// <remarks>
            /// mod_cc12_hdr_aec_dataTypeClass [] cc_1_2_0.mod_cc12_drc_gain_dataType.drc_gain_dataType.mod_cc12_hdr_aec_data
            /// </remarks>
            public mod_cc12_hdr_aec_dataTypeClass[] mod_cc12_hdr_aec_data
            {
                get
                {
                    // ToArray returns a new array on each call. Replacing entries in that array
                    // does not change the list, so resizing has to go through the count, insert
                    // and remove members.
                    return this.mod_cc12_hdr_aec_dataList.ToArray();
                }
            }
            /// <remarks>
            /// void cc_1_2_0.mod_cc12_drc_gain_dataType.drc_gain_dataType.mod_cc12_hdr_aec_dataInsert(int)
            /// </remarks>
            /// <param name="index">target array location</param>
            public void mod_cc12_hdr_aec_dataInsert(int index)
            {
                var parameter = this.m_parameter["mod_cc12_hdr_aec_data"];
                // The parameter gets its new element first, so that parameter[index] below refers
                // to it. The wrapper is inserted at the same index to keep the list aligned with
                // the parameter.
                parameter.Insert(index);
                this.mod_cc12_hdr_aec_dataList.Insert(index, new mod_cc12_hdr_aec_dataTypeClass(parameter[index]));
            }
            /// <remarks>
            /// void cc_1_2_0.mod_cc12_drc_gain_dataType.drc_gain_dataType.mod_cc12_hdr_aec_dataRemoveAt(int)
            /// </remarks>
            /// <param name="index">target array location</param>
            public void mod_cc12_hdr_aec_dataRemoveAt(int index)
            {
                // The parameter is changed before the list. If this call throws, the list is left
                // untouched. Both removals must use the same index to keep the list and the
                // parameter aligned.
                this.m_parameter["mod_cc12_hdr_aec_data"].RemoveAt(index);
                this.mod_cc12_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}

namespace cc_1_2_0
{
    /// <summary>
    /// Provides a strong-typed version of Parameter for chromatix_cc12_coreType.
    /// </summary>
    public class chromatix_cc12_coreTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        private System.Collections.Generic.List<mod_cc12_drc_gain_dataTypeClass> mod_cc12_drc_gain_dataList;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="chromatix_cc12_coreTypeClass"/> class
        /// </summary>
        /// <param name="parameter">Source Parameter</param>
        public chromatix_cc12_coreTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
             if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the associated parameter
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Occurs when the value of any accessible field/property is changed
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Provides the parameter initialization
        /// </summary>
        /// <param name="parameter">Parameter to initialized from.</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            m_parameter = parameter;

            mod_cc12_drc_gain_dataList = new System.Collections.Generic.List<mod_cc12_drc_gain_dataTypeClass>();
            // The list must exist before this assignment, because the Count setter reads its
            // length. Starting from an empty list means one wrapper is built for each existing
            // element. When no child of that name is found, the count is 0 and no wrappers are
            // built.
            if (this.m_parameter.Find("mod_cc12_drc_gain_data") != null) this.mod_cc12_drc_gain_dataCount = (uint)this.m_parameter.Find("mod_cc12_drc_gain_data").Count;

            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
        /// </summary>
        /// <param name="sender">Object which was modified.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <remarks>
        /// uint cc_1_2_0.chromatix_cc12_coreType.mod_cc12_drc_gain_dataCount
        /// </remarks>
        public uint mod_cc12_drc_gain_dataCount
        {
            get
            {
                return (uint)this.mod_cc12_drc_gain_dataList.Count;
            }
            set
            {
                var parameter = this.m_parameter["mod_cc12_drc_gain_data"];
                // The parameter is resized before the wrapper list so that both loops can compare
                // against the new parameter.Count. Existing wrappers are kept, and only trailing
                // ones are removed or added. The (int) cast turns a value above int.MaxValue into
                // a negative number.
                parameter.Count = (int)value;
                // Remove extra field objects left over from the last parameter
                while (this.mod_cc12_drc_gain_dataList.Count > parameter.Count)
                {
                    this.mod_cc12_drc_gain_dataList.RemoveAt(this.mod_cc12_drc_gain_dataList.Count - 1);
                }
                // Add more field objects to match the new parameter length
                while (this.mod_cc12_drc_gain_dataList.Count < parameter.Count)
                {
                    // The list length doubles as the index of the next element, so each new
                    // wrapper binds to the parameter element at the same position.
                    this.mod_cc12_drc_gain_dataList.Add(new mod_cc12_drc_gain_dataTypeClass(parameter[this.mod_cc12_drc_gain_dataList.Count]));
                }
            }
        }
        /// <remarks>
        /// mod_cc12_drc_gain_dataTypeClass [] cc_1_2_0.chromatix_cc12_coreType.mod_cc12_drc_gain_data
        /// </remarks>
        public mod_cc12_drc_gain_dataTypeClass[] mod_cc12_drc_gain_data
        {
            get
            {
                // ToArray returns a new array on each call. Replacing entries in that array does
                // not change the list, so resizing has to go through the count, insert and remove
                // members.
                return this.mod_cc12_drc_gain_dataList.ToArray();
            }
        }
        /// <remarks>
        /// void cc_1_2_0.chromatix_cc12_coreType.mod_cc12_drc_gain_dataInsert(int)
        /// </remarks>
        /// <param name="index">target array location</param>
        public void mod_cc12_drc_gain_dataInsert(int index)
        {
            var parameter = this.m_parameter["mod_cc12_drc_gain_data"];
            // The parameter gets its new element first, so that parameter[index] below refers to
            // it. The wrapper is inserted at the same index to keep the list aligned with the
            // parameter.
            parameter.Insert(index);
            this.mod_cc12_drc_gain_dataList.Insert(index, new mod_cc12_drc_gain_dataTypeClass(parameter[index]));
        }
        /// <remarks>
        /// void cc_1_2_0.chromatix_cc12_coreType.mod_cc12_drc_gain_dataRemoveAt(int)
        /// </remarks>
        /// <param name="index">target array location</param>
        public void mod_cc12_drc_gain_dataRemoveAt(int index)
        {
            // The parameter is changed before the list. If this call throws, the list is left
            // untouched. Both removals must use the same index to keep the list and the parameter
            // aligned.
            this.m_parameter["mod_cc12_drc_gain_data"].RemoveAt(index);
            this.mod_cc12_drc_gain_dataList.RemoveAt(index);
        }
    }
}

namespace cc_1_2_0
{
    /// <summary>
    /// Provides a strong-typed version of Parameter for chromatix_cc12_reserveType.
    /// </summary>
    public class chromatix_cc12_reserveTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="chromatix_cc12_reserveTypeClass"/> class
        /// </summary>
        /// <param name="parameter">Source Parameter</param>
        public chromatix_cc12_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
             if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the associated parameter
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Occurs when the value of any accessible field/property is changed
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Provides the parameter initialization
        /// </summary>
        /// <param name="parameter">Parameter to initialized from.</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            m_parameter = parameter;

            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
        /// </summary>
        /// <param name="sender">Object which was modified.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Gets q_factor parameter
        /// </summary>
        public RalnoZa.Parameter q_factorParameter
        {
            get
            {
                return m_parameter["q_factor"];
            }
        }
        /// <remarks>
        /// uint cc_1_2_0.chromatix_cc12_reserveType.q_factor
        /// </remarks>
        public uint q_factor
        {
            get
            {
                // The stored value must be a boxed uint, since an unboxing cast does not convert
                // from int or other numeric types.
                return (uint)this.q_factorParameter.Value;
            }
            set
            {
                this.q_factorParameter.Value = value;
            }
        }
    }
}

namespace cc_1_2_0
{
    /// <summary>
    /// Provides a strong-typed version of Parameter for chromatix_cc12Type.
    /// </summary>
    public class chromatix_cc12TypeClass
    {
        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for enable_section.
        /// </summary>
        public class enable_sectionClass
        {
            protected RalnoZa.Parameter m_parameter;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="enable_sectionClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public enable_sectionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Gets cc_enable parameter
            /// </summary>
            public RalnoZa.Parameter cc_enableParameter
            {
                get
                {
                    return m_parameter["cc_enable"];
                }
            }
            /// <remarks>
            /// int cc_1_2_0.chromatix_cc12Type.enable_sectionType.cc_enable
            /// </remarks>
            public int cc_enable
            {
                get
                {
                    return (int)this.cc_enableParameter.Value;
                }
                set
                {
                    this.cc_enableParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for module_version.
        /// </summary>
        public class module_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="module_versionClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public module_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Gets major_revision parameter
            /// </summary>
            public RalnoZa.Parameter major_revisionParameter
            {
                get
                {
                    return m_parameter["major_revision"];
                }
            }
            /// <remarks>
            /// int cc_1_2_0.chromatix_cc12Type.module_versionType.major_revision
            /// </remarks>
            public int major_revision
            {
                get
                {
                    return (int)this.major_revisionParameter.Value;
                }
                set
                {
                    this.major_revisionParameter.Value = value;
                }
            }
            /// <summary>
            /// Gets minor_revision parameter
            /// </summary>
            public RalnoZa.Parameter minor_revisionParameter
            {
                get
                {
                    return m_parameter["minor_revision"];
                }
            }
            /// <remarks>
            /// int cc_1_2_0.chromatix_cc12Type.module_versionType.minor_revision
            /// </remarks>
            public int minor_revision
            {
                get
                {
                    return (int)this.minor_revisionParameter.Value;
                }
                set
                {
                    this.minor_revisionParameter.Value = value;
                }
            }
            /// <summary>
            /// Gets incr_revision parameter
            /// </summary>
            public RalnoZa.Parameter incr_revisionParameter
            {
                get
                {
                    return m_parameter["incr_revision"];
                }
            }
            /// <remarks>
            /// int cc_1_2_0.chromatix_cc12Type.module_versionType.incr_revision
            /// </remarks>
            public int incr_revision
            {
                get
                {
                    return (int)this.incr_revisionParameter.Value;
                }
                set
                {
                    this.incr_revisionParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for parameter_version.
        /// </summary>
        public class parameter_versionClass
        {
            protected RalnoZa.Parameter m_parameter;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="parameter_versionClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public parameter_versionClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Gets revision parameter
            /// </summary>
            public RalnoZa.Parameter revisionParameter
            {
                get
                {
                    return m_parameter["revision"];
                }
            }
            /// <remarks>
            /// string cc_1_2_0.chromatix_cc12Type.parameter_versionType.revision
            /// </remarks>
            public string revision
            {
                get
                {
                    // The cast yields null if the stored value is null, and throws if the value is
                    // not a string.
                    return (string)this.revisionParameter.Value;
                }
                set
                {
                    this.revisionParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for control_variables.
        /// </summary>
        public class control_variablesClass
        {
            protected RalnoZa.Parameter m_parameter;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="control_variablesClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public control_variablesClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                // The helper receives whatever Find returns, including null when control_var_type
                // is absent from the section.
                control_var_type = new RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
            /// <remarks>
            /// Enum [] cc_1_2_0.chromatix_cc12Type.control_variablesType.control_var_type
            /// </remarks>
            public RalnoZa.ParameterSimpleTypeArrayHelper<System.Enum> control_var_type
            {
                get;
                private set;
            }
        }
        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for control_method.
        /// </summary>
        public class control_methodClass
        {
            protected RalnoZa.Parameter m_parameter;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="control_methodClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public control_methodClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }

            /// <summary>
            /// Gets aec_exp_control parameter
            /// </summary>
            public RalnoZa.Parameter aec_exp_controlParameter
            {
                get
                {
                    return m_parameter["aec_exp_control"];
                }
            }
            /// <remarks>
            /// tuning_control_aec_typeEnum cc_1_2_0.chromatix_cc12Type.control_methodType.aec_exp_control
            /// </remarks>
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                get
                {
                    // The stored value must be a boxed tuning_control_aec_typeEnum or a value of
                    // its underlying type, otherwise the unboxing cast throws.
                    return (ispglobalelements.tuning_control_aec_typeEnum)this.aec_exp_controlParameter.Value;
                }
                set
                {
                    this.aec_exp_controlParameter.Value = value;
                }
            }
            /// <summary>
            /// Gets aec_hdr_control parameter
            /// </summary>
            public RalnoZa.Parameter aec_hdr_controlParameter
            {
                get
                {
                    return m_parameter["aec_hdr_control"];
                }
            }
            /// <remarks>
            /// tuning_control_aec_hdr_typeEnum cc_1_2_0.chromatix_cc12Type.control_methodType.aec_hdr_control
            /// </remarks>
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get
                {
                    // The stored value must be a boxed tuning_control_aec_hdr_typeEnum or a value
                    // of its underlying type, otherwise the unboxing cast throws.
                    return (ispglobalelements.tuning_control_aec_hdr_typeEnum)this.aec_hdr_controlParameter.Value;
                }
                set
                {
                    this.aec_hdr_controlParameter.Value = value;
                }
            }
        }
        /// <summary>
        /// Provides a strong-typed version of ParameterCollection for private_information.
        /// </summary>
        public class private_informationClass
        {
            /// <summary>
            /// Provides a strong-typed version of trigger_pt_typeClass for led_sensitivity_trigger.
            /// </summary>
            public ispglobalelements.trigger_pt_typeClass led_sensitivity_trigger;

            protected RalnoZa.Parameter m_parameter;

            #region Constructors

            /// <summary>
            /// Initializes a new instance of the <see cref="private_informationClass"/> class
            /// </summary>
            /// <param name="parameter">Source Parameter</param>
            public private_informationClass(RalnoZa.Parameter parameter = null)
            {
                m_parameter = null;
                 if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            #endregion

            /// <summary>
            /// Gets or sets the associated parameter
            /// </summary>
            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return m_parameter;
                }
                set
                {
                    Initialize(value);
                }
            }

            /// <summary>
            /// Occurs when the value of any accessible field/property is changed
            /// </summary>
            public event System.EventHandler Modified;

            /// <summary>
            /// Provides the parameter initialization
            /// </summary>
            /// <param name="parameter">Parameter to initialized from.</param>
            private void Initialize(RalnoZa.Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
                }

                m_parameter = parameter;

                led_sensitivity_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("led_sensitivity_trigger"));

                m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
            }

            /// <summary>
            /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
            /// </summary>
            /// <param name="sender">Object which was modified.</param>
            /// <param name="e">Event arguments for the event.</param>
            private void HeaderObject_Modified(object sender, System.EventArgs e)
            {
                if (this.Modified != null)
                {
                    this.Modified(this, new System.EventArgs());
                }
            }
        }
        /// <summary>
        /// Provides a strong-typed version of enable_sectionClass for enable_section.
        /// </summary>
        public enable_sectionClass enable_section;
        /// <summary>
        /// Provides a strong-typed version of module_versionClass for module_version.
        /// </summary>
        public module_versionClass module_version;
        /// <summary>
        /// Provides a strong-typed version of parameter_versionClass for parameter_version.
        /// </summary>
        public parameter_versionClass parameter_version;
        /// <summary>
        /// Provides a strong-typed version of control_variablesClass for control_variables.
        /// </summary>
        public control_variablesClass control_variables;
        /// <summary>
        /// Provides a strong-typed version of control_methodClass for control_method.
        /// </summary>
        public control_methodClass control_method;
        /// <summary>
        /// Provides a strong-typed version of private_informationClass for private_information.
        /// </summary>
        public private_informationClass private_information;
        /// <summary>
        /// Provides a strong-typed version of chromatix_cc12_reserveTypeClass for chromatix_cc12_reserve.
        /// </summary>
        public chromatix_cc12_reserveTypeClass chromatix_cc12_reserve;
        /// <summary>
        /// Provides a strong-typed version of chromatix_cc12_coreTypeClass for chromatix_cc12_core.
        /// </summary>
        public chromatix_cc12_coreTypeClass chromatix_cc12_core;

        protected RalnoZa.Parameter m_parameter;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="chromatix_cc12TypeClass"/> class
        /// </summary>
        /// <param name="parameter">Source Parameter</param>
        public chromatix_cc12TypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
             if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the associated parameter
        /// </summary>
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        /// <summary>
        /// Occurs when the value of any accessible field/property is changed
        /// </summary>
        public event System.EventHandler Modified;

        /// <summary>
        /// Provides the parameter initialization
        /// </summary>
        /// <param name="parameter">Parameter to initialized from.</param>
        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(this.HeaderObject_Modified);
            }

            m_parameter = parameter;

            // Every section is rebuilt from a fresh lookup, so wrappers obtained before a rebind
            // stay attached to the old parameter tree. Any missing section yields an unbound
            // wrapper instead of an exception.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            private_information = new private_informationClass(m_parameter.Find("private_information"));
            chromatix_cc12_reserve = new chromatix_cc12_reserveTypeClass(m_parameter.Find("chromatix_cc12_reserve"));
            chromatix_cc12_core = new chromatix_cc12_coreTypeClass(m_parameter.Find("chromatix_cc12_core"));

            // Subscribing after all sections are rebuilt means listeners are notified only once
            // the whole tree refers to the new parameter.
            m_parameter.Modified += new System.EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Provides an event handler for when an object in this class is modified.  This will propagate the Modified event to any listeners on this object.
        /// </summary>
        /// <param name="sender">Object which was modified.</param>
        /// <param name="e">Event arguments for the event.</param>
        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new System.EventArgs());
            }
        }
    }
}

namespace cc_1_2_0
{
    /// <summary>
    /// Provides a class to use when accessing the cc12_ife module.
    /// </summary>
    public class cc12_ifeClass : chromatix_cc12TypeClass
    {
        /// <summary>
        /// Major version corresponding to the cc12 file that defines this module.
        /// </summary>
        public const ushort MAJOR = 1;
        /// <summary>
        /// Minor version corresponding to the cc12 file that defines this module.
        /// </summary>
        public const ushort MINOR = 2;
        /// <summary>
        /// Patch version corresponding to the cc12 file that defines this module.
        /// </summary>
        public const ushort PATCH = 0;

        /// <summary>
        /// Set once by the constructor and never changed afterwards. When false, the module lookup
        /// or the wiring of its sections threw, and the inherited fields may be null or only partly
        /// filled.
        /// </summary>
        private bool m_valid;
        /// <summary>
        /// Initializes a new instance of the <see cref="cc12_ifeClass"/> class.
        /// </summary>
        /// <param name="pipeline">Source container of this object.</param>
        public cc12_ifeClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            // Assumed true and cleared only by the catch below. A pipeline that resolves
            // "cc12_ife" and initializes without throwing is reported as valid.
            m_valid = true;

            // The bare catch takes any exception: a missing module, or a failure while building a
            // nested section. Either way the object is still constructed, and the caller must
            // check Valid before touching any field.
            try
            {
                // Assigning through the Parameter setter runs Initialize, which builds every
                // section and subscribes to Modified. The base() call above leaves the object
                // unbound until this line.
                Parameter = pipeline["cc12_ife"];
            }
            catch { m_valid = false; }
        }

        /// <summary>
        /// Gets an indicator as to whether this class was properly initialized.
        /// </summary>
        public bool Valid
        {
            get
            {
                return m_valid;
            }
        }
    }
}
