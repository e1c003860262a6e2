namespace lsc_3_5_0
{
    using RalnoZa;
    using System;

    /// <summary>
    /// Generated class for the lsc35_golden_rgn_dataType type.
    /// </summary>
    public class lsc35_golden_rgn_dataTypeClass
    {
        /// <summary>Create an instance of the lsc35_golden_rgn_dataTypeClass class.</summary>
        /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
        public lsc35_golden_rgn_dataTypeClass(Parameter parameter = null)
        {
            // Unbound until a Parameter is supplied. All four table fields stay null until then.
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            } // if
        } // lsc35_golden_rgn_dataTypeClass()

        /// <summary>Get/set the underlying Parameter of the lsc35_golden_rgn_dataTypeClass object.</summary>
        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            } // get
            set
            {
                // Rebinding recreates all four table wrappers, so references held from before
                // become stale.
                Initialize(value);
            } // set
        } // Parameter

        /// <summary>
        /// The four tables are built the same way and are independent. None checks that their
        /// lengths agree.
        /// </summary>
        public r_gain_tabClass r_gain_tab;

        public gr_gain_tabClass gr_gain_tab;

        public gb_gain_tabClass gb_gain_tab;

        public b_gain_tabClass b_gain_tab;

        /// <summary>The underlying Parameter the class was built around.</summary>
        protected Parameter m_parameter;

        /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
        public event EventHandler Modified;

        /// <summary>Configures the object around the specified Parameter.</summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Detaching from the old node keeps one wrapper from forwarding events for two
                // trees.
                m_parameter.Modified -= HeaderObject_Modified;
            } // if

            m_parameter = parameter;
            // Each table uses Find, so a missing table gives an unbound wrapper rather than
            // failing here.
            r_gain_tab = new r_gain_tabClass(m_parameter.Find("r_gain_tab")); // Child
            gr_gain_tab = new gr_gain_tabClass(m_parameter.Find("gr_gain_tab")); // Child
            gb_gain_tab = new gb_gain_tabClass(m_parameter.Find("gb_gain_tab")); // Child
            b_gain_tab = new b_gain_tabClass(m_parameter.Find("b_gain_tab")); // Child

            // Attached last, after all four tables exist.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        } // Initialize()

        /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // If anyone's listening...
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            } // if
        } // HeaderObject_Modified()

        /// <summary>
        /// Generated class for the r_gain_tab type.
        /// </summary>
        public class r_gain_tabClass
        {
            /// <summary>Create an instance of the r_gain_tabClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public r_gain_tabClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied. The r_gain helper is null until then.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // r_gain_tabClass()

            /// <summary>Get/set the underlying Parameter of the r_gain_tabClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>Wrapper around the r_gain parameter.  Simple type array: float.</summary>
            public ParameterSimpleTypeArrayHelper<float> r_gain { get; private set; }

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;
                // A new helper is made on every rebind. A missing r_gain node is passed to it as
                // null.
                r_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("r_gain")); // ParameterSimpleTypeArrayHelper

                // Attached after the helper exists. Changes are forwarded with this wrapper as
                // sender.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()
        } // r_gain_tabClass

        /// <summary>
        /// Generated class for the gr_gain_tab type.
        /// </summary>
        public class gr_gain_tabClass
        {
            /// <summary>Create an instance of the gr_gain_tabClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public gr_gain_tabClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied. The gr_gain helper is null until then.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // gr_gain_tabClass()

            /// <summary>Get/set the underlying Parameter of the gr_gain_tabClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>Wrapper around the gr_gain parameter.  Simple type array: float.</summary>
            public ParameterSimpleTypeArrayHelper<float> gr_gain { get; private set; }

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;
                // A new helper is made on every rebind. A missing gr_gain node is passed to it as
                // null.
                gr_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gr_gain")); // ParameterSimpleTypeArrayHelper

                // Attached after the helper exists. Changes are forwarded with this wrapper as
                // sender.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()
        } // gr_gain_tabClass

        /// <summary>
        /// Generated class for the gb_gain_tab type.
        /// </summary>
        public class gb_gain_tabClass
        {
            /// <summary>Create an instance of the gb_gain_tabClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public gb_gain_tabClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied. The gb_gain helper is null until then.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // gb_gain_tabClass()

            /// <summary>Get/set the underlying Parameter of the gb_gain_tabClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>Wrapper around the gb_gain parameter.  Simple type array: float.</summary>
            public ParameterSimpleTypeArrayHelper<float> gb_gain { get; private set; }

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;
                // A new helper is made on every rebind. A missing gb_gain node is passed to it as
                // null.
                gb_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("gb_gain")); // ParameterSimpleTypeArrayHelper

                // Attached after the helper exists. Changes are forwarded with this wrapper as
                // sender.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()
        } // gb_gain_tabClass

        /// <summary>
        /// Generated class for the b_gain_tab type.
        /// </summary>
        public class b_gain_tabClass
        {
            /// <summary>Create an instance of the b_gain_tabClass class.</summary>
            /// <param name="parameter">RalnoZa.Parameter to create the object around.</param>
            public b_gain_tabClass(Parameter parameter = null)
            {
                // Unbound until a Parameter is supplied. The b_gain helper is null until then.
                m_parameter = null;

                if (parameter != null)
                {
                    Initialize(parameter);
                } // if
            } // b_gain_tabClass()

            /// <summary>Get/set the underlying Parameter of the b_gain_tabClass object.</summary>
            public Parameter Parameter
            {
                get
                {
                    return m_parameter;
                } // get
                set
                {
                    Initialize(value);
                } // set
            } // Parameter

            /// <summary>Wrapper around the b_gain parameter.  Simple type array: float.</summary>
            public ParameterSimpleTypeArrayHelper<float> b_gain { get; private set; }

            /// <summary>The underlying Parameter the class was built around.</summary>
            protected Parameter m_parameter;

            /// <summary>Fired after the Parameter is modified by something other than the class.</summary>
            public event EventHandler Modified;

            /// <summary>Configures the object around the specified Parameter.</summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= HeaderObject_Modified;
                } // if

                m_parameter = parameter;
                // A new helper is made on every rebind. A missing b_gain node is passed to it as
                // null.
                b_gain = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("b_gain")); // ParameterSimpleTypeArrayHelper

                // Attached after the helper exists. Changes are forwarded with this wrapper as
                // sender.
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            } // Initialize()

            /// <summary>Passes the Modified event to any other objects initialized around it.</summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                // If anyone's listening...
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                } // if
            } // HeaderObject_Modified()
        } // b_gain_tabClass
    } // lsc35_golden_rgn_dataTypeClass
} // namespace
