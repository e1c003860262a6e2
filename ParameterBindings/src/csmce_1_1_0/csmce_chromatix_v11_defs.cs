namespace csmce_1_1_0
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using RalnoZa;

    /// <summary>
    /// This csmce_1.1.0 csmce11_rgn_dataTypeClass parameter data type; its use should be restricted to participation in a
    /// specific enclosing context (for example, a column or a field in a table).<p>
    /// 
    /// Do not derive from this complex type.<p>
    /// 
    /// Annotation for this complex type: This structure defines the inpout paramerters of the module csmce_1.1.0: 1) <p>
    /// luma_threshold_1: Shall be a low threshold and this is typically set at 20 2) luma_threshold_2:<p>
    /// Shall be a high threshold and this is typically set at 230 3) luma_threshold_al in table 1: points shall <p>
    /// be placed in a gaussian fashion between 0-20, highest concentration at 0 4) luma_threshold_a2 in <p>
    /// table1: points shall be placed between 20 and 230 with a concentration factor of 1 having a rectangular profile (equal spacing) 5) <p>
    /// luma_threshold_a3 in table 1: points shall be placed in a gaussian fashion between 230 and 255,highest <p>
    /// concentration at 255 6) chroma_threshold_1: Shall be a threshold and this is typically set at 10 where greater detail is required 7) <p>
    /// chroma_threshold_2: Shall be a threshold and this is typically set at 15---------------------------------------------- ////////////////////////////////// // Table 2: csmce_v11_rgn_data defintion<p>
    /// 
    /// //////////////////////////////////<p>.
    /// </summary>
    public class csmce11_rgn_dataTypeClass
    {
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: ========================================================================================================<p>
        /// Region green - YCg control points : The graph determines a slope of the YCg curve. The slope of the<p>
        /// curve decides the brightness value of the green channel in YCrCb. The YCg curve for this needs to be<p>
        /// setup such that the slope of the curve determines additional brightness boost into region we need a boost.<p>
        /// When setting up the graph the assumption is that.These are equal interval points commencing from 0<p>to 255.<p>.
        /// </summary>
        public green_y_tabClass green_y_tab;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: ========================================================================================================<p>
        /// Region blue - YCb control points : The graph determines a slope of the YCb curve. The slope of the<p>
        /// curve decides the brightness value of the blue channel in YCrCb. The YCb curve for this needs to be<p>
        /// setup such that the slope of the curve determines additional brightness boost into region we need a boost.<p>
        /// When setting up the graph the assumption is that.These are equal interval points commencing from 0<p>
        /// to 255.<p>.
        /// </summary>
        public blue_y_tabClass blue_y_tab;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: ========================================================================================================<p>
        /// Region red - YCr control points : The graph determines a slope of the YCr curve. The slope of the<p>
        /// curve decides the brightness value of the red channel in YCrCb. The YCr curve for this needs to be<p>
        /// setup such that the slope of the curve determines additional brightness boost into region we need a boost.<p>
        /// When setting up the graph the assumption is that.These are equal interval points commencing from 0<p>
        /// to 255.<p>.
        /// </summary>
        public red_y_tabClass red_y_tab;

        /// <summary>
        /// Backing store for this helper object.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// Constructs an instance of this helper object.
        /// </summary>
        /// <param name="parameter">The Parameter object to use as the backing store</param>
        public csmce11_rgn_dataTypeClass(Parameter parameter = null)
        {
            // The store starts as null so that the first Initialize has nothing to detach from.
            m_parameter = null;

            // Without a parameter, the three tab wrappers stay null until Parameter is set.
            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Set the backing store Parameter.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            // Each set builds new green, blue and red tab wrappers, so references a caller held
            // earlier point at the old store.
            set { Initialize(value); }
        }

        /// <summary>
        /// Binds the region data: the three y tables come from child lookups, while thresholds,
        /// boosts and boundaries are read by name on each access.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            // Detaching from the old store first stops it from raising Modified on this object
            // after a rebind.
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;

            m_parameter = parameter;
            // A missing child leaves that tab wrapper unbound and does not make this call fail.
            this.green_y_tab = new green_y_tabClass(m_parameter.Find("green_y_tab"));
            this.blue_y_tab = new blue_y_tabClass(m_parameter.Find("blue_y_tab"));
            this.red_y_tab = new red_y_tabClass(m_parameter.Find("red_y_tab"));

            // The hook is added after the tabs are built, so building them raises no Modified
            // through this object.
            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// A notification event indicating the underlying chromatix content was modified
        /// in some fashion.
        /// </summary>
        /// <remarks>
        /// Changes to the values of member elements are "bubbled up" through this notification
        /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
        /// fine, but is not guaranteed to note the actual leaf element that changed.
        /// </remarks>
        public event EventHandler Modified;

        /// <summary>
        /// Passes a store change on to subscribers with this object as the sender; the leaf that
        /// changed is not named.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter luma_threshold_1Parameter { get { return m_parameter["luma_threshold_1"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint luma_threshold_1 { get { return (uint) (luma_threshold_1Parameter.Value); } set { luma_threshold_1Parameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter luma_threshold_2Parameter { get { return m_parameter["luma_threshold_2"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint luma_threshold_2 { get { return (uint) (luma_threshold_2Parameter.Value); } set { luma_threshold_2Parameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter luma_threshold_3Parameter { get { return m_parameter["luma_threshold_3"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint luma_threshold_3 { get { return (uint) (luma_threshold_3Parameter.Value); } set { luma_threshold_3Parameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter luma_threshold_4Parameter { get { return m_parameter["luma_threshold_4"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint luma_threshold_4 { get { return (uint) (luma_threshold_4Parameter.Value); } set { luma_threshold_4Parameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter chroma_threshold_1Parameter { get { return m_parameter["chroma_threshold_1"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint chroma_threshold_1 { get { return (uint) (chroma_threshold_1Parameter.Value); } set { chroma_threshold_1Parameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter chroma_threshold_2Parameter { get { return m_parameter["chroma_threshold_2"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint chroma_threshold_2 { get { return (uint) (chroma_threshold_2Parameter.Value); } set { chroma_threshold_2Parameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter green_boost_factorParameter { get { return m_parameter["green_boost_factor"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public float green_boost_factor { get { return (float) (green_boost_factorParameter.Value); } set { green_boost_factorParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter green_cb_boundaryParameter { get { return m_parameter["green_cb_boundary"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public int green_cb_boundary { get { return (int) (green_cb_boundaryParameter.Value); } set { green_cb_boundaryParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter green_cr_boundaryParameter { get { return m_parameter["green_cr_boundary"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public int green_cr_boundary { get { return (int) (green_cr_boundaryParameter.Value); } set { green_cr_boundaryParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter green_cr_transition_widthParameter { get { return m_parameter["green_cr_transition_width"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint green_cr_transition_width { get { return (uint) (green_cr_transition_widthParameter.Value); } set { green_cr_transition_widthParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter green_cb_transition_widthParameter { get { return m_parameter["green_cb_transition_width"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint green_cb_transition_width { get { return (uint) (green_cb_transition_widthParameter.Value); } set { green_cb_transition_widthParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter blue_boost_factorParameter { get { return m_parameter["blue_boost_factor"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public float blue_boost_factor { get { return (float) (blue_boost_factorParameter.Value); } set { blue_boost_factorParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter blue_cb_boundaryParameter { get { return m_parameter["blue_cb_boundary"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public int blue_cb_boundary { get { return (int) (blue_cb_boundaryParameter.Value); } set { blue_cb_boundaryParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter blue_cr_boundaryParameter { get { return m_parameter["blue_cr_boundary"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public int blue_cr_boundary { get { return (int) (blue_cr_boundaryParameter.Value); } set { blue_cr_boundaryParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter blue_cr_transition_widthParameter { get { return m_parameter["blue_cr_transition_width"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint blue_cr_transition_width { get { return (uint) (blue_cr_transition_widthParameter.Value); } set { blue_cr_transition_widthParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter blue_cb_transition_widthParameter { get { return m_parameter["blue_cb_transition_width"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint blue_cb_transition_width { get { return (uint) (blue_cb_transition_widthParameter.Value); } set { blue_cb_transition_widthParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter red_boost_factorParameter { get { return m_parameter["red_boost_factor"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public float red_boost_factor { get { return (float) (red_boost_factorParameter.Value); } set { red_boost_factorParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter red_cb_boundaryParameter { get { return m_parameter["red_cb_boundary"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public int red_cb_boundary { get { return (int) (red_cb_boundaryParameter.Value); } set { red_cb_boundaryParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter red_cr_boundaryParameter { get { return m_parameter["red_cr_boundary"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public int red_cr_boundary { get { return (int) (red_cr_boundaryParameter.Value); } set { red_cr_boundaryParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter red_cr_transition_widthParameter { get { return m_parameter["red_cr_transition_width"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint red_cr_transition_width { get { return (uint) (red_cr_transition_widthParameter.Value); } set { red_cr_transition_widthParameter.Value = value; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public Parameter red_cb_transition_widthParameter { get { return m_parameter["red_cb_transition_width"]; } }

        /// <summary>
        /// See the "Schema Component Description" for this element.
        /// </summary>
        public uint red_cb_transition_width { get { return (uint) (red_cb_transition_widthParameter.Value); } set { red_cb_transition_widthParameter.Value = value; } }

        /// <summary>
        /// This structure contains the values of multicolor color enhancement for green color<p>
        /// region.<p>
        /// Annotation for this complex type: This file describes the region of  pixels for which we have an necessity to change the<p>brightness<p>.
        /// </summary>
        public class green_y_tabClass
        {
            /// <summary>
            /// Store for the green y table; the array helper over it is replaced whenever the store
            /// is rebound.
            /// </summary>
            protected Parameter m_parameter;

            public green_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinds and rebuilds the green_y helper, so a helper taken earlier still refers to
            /// the old store.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;
                // The helper reads its items as uint, so the stored values must be unsigned
                // integers.
                this.green_y = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("green_y"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this wrapper as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> green_y { get; private set; }
        }

        /// <summary>
        /// This structure contains the values of multicolor color enhancement for blue color<p>
        /// region.<p>
        /// Annotation for this complex type: This file describes the region of  pixels for which we have an necessity to change the<p>brightness<p>.
        /// </summary>
        public class blue_y_tabClass
        {
            /// <summary>
            /// Store for the blue y table; the array helper over it is replaced whenever the store
            /// is rebound.
            /// </summary>
            protected Parameter m_parameter;

            public blue_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinds and rebuilds the blue_y helper, so a helper taken earlier still refers to
            /// the old store.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;
                this.blue_y = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("blue_y"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this wrapper as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> blue_y { get; private set; }
        }

        /// <summary>
        /// This structure contains the values of multicolor color enhancement for red color<p>
        /// region.<p>
        /// Annotation for this complex type: This CCE file describes the region of  pixels for which we have an<p>
        /// necessity to change the brightness<p>.
        /// </summary>
        public class red_y_tabClass
        {
            /// <summary>
            /// Store for the red y table; the array helper over it is replaced whenever the store
            /// is rebound.
            /// </summary>
            protected Parameter m_parameter;

            public red_y_tabClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinds and rebuilds the red_y helper, so a helper taken earlier still refers to the
            /// old store.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;
                this.red_y = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("red_y"));

                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this wrapper as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Component Description" for this element.
            /// </summary>
            public ParameterSimpleTypeArrayHelper<uint> red_y { get; private set; }
        }
    }
    /// <summary>
    /// This csmce_1.1.0 mod_csmce11_aec_dataTypeClass parameter data type; its use should be restricted to participation
    /// in a specific enclosing context (for example, a column or a field in a table).<p>
    /// 
    /// Do not derive from this complex type.<p>
    /// 
    /// Annotation for this complex type: This CCE(chroma color enhancement) is dependent on the sensor used and hence needs to be tuned <p>
    /// for the sensor used.<p>.
    /// </summary>
    public class mod_csmce11_aec_dataTypeClass
    {
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        ///  V1.1.0 CSMCE data trigger function used in LE/BE semi continuous elements (Parameter Collections)<p>.
        /// </summary>
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: ========================================================================================================<p>
        /// Because of the dependence of the CCE system on AEC (Auto Exposure). The AEC system has a set <p>
        /// of parameters used todetermine the images exposure (bad/dark/bright/gooead).  So the list of parameters <p>
        /// defining an image being darkis shared with the CCE system<p>.
        /// </summary>
        public csmce11_rgn_dataTypeClass csmce11_rgn_data;

        /// <summary>
        /// Backing store for this helper object.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// Constructs an instance of this helper object.
        /// </summary>
        /// <param name="parameter">The Parameter object to use as the backing store</param>
        public mod_csmce11_aec_dataTypeClass(Parameter parameter = null)
        {
            // Starts unbound; the trigger and region wrappers exist only after Initialize has run.
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Set the backing store Parameter.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        /// <summary>
        /// Binds one exposure-triggered entry, made of its aec trigger and the region data it
        /// selects.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            // Detaching from the old store first keeps notices from a replaced entry out of this
            // object.
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;

            m_parameter = parameter;
            // The trigger type is defined outside this file; it is built from the child lookup
            // like the other wrappers.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            this.csmce11_rgn_data = new csmce11_rgn_dataTypeClass(m_parameter.Find("csmce11_rgn_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// A notification event indicating the underlying chromatix content was modified
        /// in some fashion.
        /// </summary>
        /// <remarks>
        /// Changes to the values of member elements are "bubbled up" through this notification
        /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
        /// fine, but is not guaranteed to note the actual leaf element that changed.
        /// </remarks>
        public event EventHandler Modified;

        /// <summary>
        /// Passes a store change on to subscribers with this entry as the sender.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }
    }
    /// <summary>
    /// This csmce_1.1.0 mod_csmce11_hdr_aec_dataTypeClass parameter data type; its use should be restricted to participation
    /// in a specific enclosing context (for example, a column or a field in a table).<p>
    /// 
    /// Do not derive from this complex type.<p>
    /// 
    /// Annotation for this complex type: This module supports mandatory entries of mod_csmce11_aec and optional entry of hdr_mod_aec.<p>
    /// parameters are written into the binary(bin) file, which is consumed by the <p>.
    /// </summary>
    public class mod_csmce11_hdr_aec_dataTypeClass
    {
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        ///  V1.1.0 LE/ BE data trigger function used in semi continuous elements (Parameter Collections)<p>.
        /// </summary>
        public ispglobalelements.trigger_pt_type_aec_hdrClass hdr_aec_trigger;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: This table contains the entries of module mod_csmce11_aec and hdr_mod_aec parameters.<p>
        /// Possibilities:<p>
        /// 
        /// 1) Module mod_csmce11_aec present and hdr_mod_aec does not.  In this case the same set of parameters are applicable to normal<p>
        /// lighting and hdr scenarios<p>
        /// 
        /// 2) Module mod_csmce11_aec and hdr_mod_aec are present.  In this case two set of parameters are provided, one set for normal<p>
        /// lighting and the other set for hdr scenarios<p>.
        /// </summary>
        public hdr_aec_dataClass hdr_aec_data;

        /// <summary>
        /// Backing store for this helper object.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// Constructs an instance of this helper object.
        /// </summary>
        /// <param name="parameter">The Parameter object to use as the backing store</param>
        public mod_csmce11_hdr_aec_dataTypeClass(Parameter parameter = null)
        {
            // Starts unbound; the hdr trigger and data wrappers exist only after Initialize has
            // run.
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Set the backing store Parameter.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        /// <summary>
        /// Binds the hdr trigger and the collection of aec entries under it.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;

            m_parameter = parameter;
            this.hdr_aec_trigger = new ispglobalelements.trigger_pt_type_aec_hdrClass(m_parameter.Find("hdr_aec_trigger"));
            this.hdr_aec_data = new hdr_aec_dataClass(m_parameter.Find("hdr_aec_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// A notification event indicating the underlying chromatix content was modified
        /// in some fashion.
        /// </summary>
        /// <remarks>
        /// Changes to the values of member elements are "bubbled up" through this notification
        /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
        /// fine, but is not guaranteed to note the actual leaf element that changed.
        /// </remarks>
        public event EventHandler Modified;

        /// <summary>
        /// Passes a store change on to subscribers with this object as the sender.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// Annotation for this complex type: A mixed collection of Parameter and ParameterCollection entries.  Because the size<p>
        /// and content of this collection type is varying, it can only be accessed using the the REF header variable.<p>
        /// 
        /// This complex type is marked as AEC-Block in the binary output generation tool<p>.
        /// </summary>
        public class hdr_aec_dataClass
        {
            /// <summary>
            /// Store for the collection; the list below must match its entries one for one and in
            /// the same order.
            /// </summary>
            protected Parameter m_parameter;


            /// <summary>
            /// Keeps one wrapper per stored entry at the same index; every change has to be made to
            /// both the store and this list.
            /// </summary>
            private List<mod_csmce11_aec_dataTypeClass> mod_csmce11_aec_dataList;

            public hdr_aec_dataClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinding discards all old entry wrappers and rebuilds them from the new store.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;

                // The list must be new before the count is set, because the Count setter only adds
                // wrappers for the part missing from the list.
                mod_csmce11_aec_dataList = new List<mod_csmce11_aec_dataTypeClass>();
                // A missing child gives zero entries; the Count setter indexes the child by name,
                // so it is only used when the child exists.
                if (m_parameter.Find("mod_csmce11_aec_data") != null) this.mod_csmce11_aec_dataCount = (uint) m_parameter.Find("mod_csmce11_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this object as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Choice Resolution" provided for this collection.
            /// </summary>
            public uint mod_csmce11_aec_dataCount
            {
                // Reports the wrapper list size, which matches the store only while every change
                // goes through this class.
                get { return (uint) mod_csmce11_aec_dataList.Count; }
                set
                {
                    Parameter actualCollection = m_parameter["mod_csmce11_aec_data"];
                    // Resizes the stored collection first; the list is then trimmed or grown to
                    // the size the store actually reports.
                    actualCollection.Count = (int) value;
                    // Shrinking drops wrappers from the end, so for example going from 5 to 3
                    // keeps the entries at indexes 0 to 2.
                    while (mod_csmce11_aec_dataList.Count > actualCollection.Count)
                    {
                        mod_csmce11_aec_dataList.RemoveAt(mod_csmce11_aec_dataList.Count - 1);
                    }
                    // Growing wraps only the new stored entries, each at the index equal to the
                    // current list size.
                    while (mod_csmce11_aec_dataList.Count < actualCollection.Count)
                        mod_csmce11_aec_dataList.Add(new mod_csmce11_aec_dataTypeClass(actualCollection[mod_csmce11_aec_dataList.Count]));
                }
            }

            /// <summary>
            /// See the "Schema Choice Resolution" provided for this collection.<p>
            /// Returns the entries of the mod_csmce11_aec_dataList list as an array.
            /// </summary>
            public mod_csmce11_aec_dataTypeClass[] mod_csmce11_aec_data { get { return mod_csmce11_aec_dataList.ToArray(); } }

            /// <summary>
            /// Inserts a new mod_csmce11_aec_data entry into the collection in front
            /// of the entry specified by index.
            /// </summary>
            /// <param name="index">Index of the entry to insert before</param>
            public void mod_csmce11_aec_dataInsert(int index)
            {
                // Inserts into the store first, so that actualCollection[index] already holds the
                // new entry when its wrapper is built.
                Parameter actualCollection = m_parameter["mod_csmce11_aec_data"];
                actualCollection.Insert(index);
                mod_csmce11_aec_dataList.Insert(index, new mod_csmce11_aec_dataTypeClass(actualCollection[index]));
            }

            /// <summary>
            /// Removes the mod_csmce11_aec_data entry from the parameter blob specified
            /// by the provided index.
            /// </summary>
            /// <param name="index">Index to the entry to be removed</param>
            public void mod_csmce11_aec_dataRemoveAt(int index)
            {
                // Removes from the store and then from the list at the same index, so the two stay
                // aligned; a bad index throws from the store before the list is touched.
                m_parameter["mod_csmce11_aec_data"].RemoveAt(index);
                mod_csmce11_aec_dataList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// This csmce_1.1.0 mod_csmce11_drc_gain_dataTypeClass parameter data type; its use should be restricted to participation
    /// in a specific enclosing context (for example, a column or a field in a table).<p>
    /// 
    /// Do not derive from this complex type.<p>
    /// 
    /// Annotation for this complex type: This module supports mandatory entries of mod_csmce11_aec and optional entry of hdr_mod_aec.<p>
    /// parameters are written into the binary(bin) file, which is consumed by the <p>.
    /// </summary>
    public class mod_csmce11_drc_gain_dataTypeClass
    {
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        ///  V1.1.0 LE/ BE data trigger function used in semi continuous elements (Parameter Collections)<p>.
        /// </summary>
        public ispglobalelements.trigger_pt_typeClass drc_gain_trigger;
        /// <summary>
        /// See the "schema component description" table for the details of this type in Chromatix Exchange Format.<p>
        /// 
        /// Annotation for this element: This table contains the entries of module mod_csmce11_aec and hdr_mod_aec parameters.<p>
        /// Possibilities:<p>
        /// 
        /// 1) Module mod_csmce11_aec present and hdr_mod_aec does not.  In this case the same set of parameters are applicable to normal<p>
        /// lighting and hdr scenarios<p>
        /// 
        /// 2) Module mod_csmce11_aec and hdr_mod_aec are present.  In this case two set of parameters are provided, one set for normal<p>
        /// lighting and the other set for hdr scenarios<p>.
        /// </summary>
        public drc_gain_dataClass drc_gain_data;

        /// <summary>
        /// Backing store for this helper object.
        /// </summary>
        protected Parameter m_parameter;

        /// <summary>
        /// Constructs an instance of this helper object.
        /// </summary>
        /// <param name="parameter">The Parameter object to use as the backing store</param>
        public mod_csmce11_drc_gain_dataTypeClass(Parameter parameter = null)
        {
            // Starts unbound; the trigger and data wrappers exist only after Initialize has run.
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        /// <summary>
        /// Set the backing store Parameter.
        /// </summary>
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        /// <summary>
        /// Binds the drc gain trigger and the collection of hdr aec entries under it.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;

            m_parameter = parameter;
            this.drc_gain_trigger = new ispglobalelements.trigger_pt_typeClass(m_parameter.Find("drc_gain_trigger"));
            this.drc_gain_data = new drc_gain_dataClass(m_parameter.Find("drc_gain_data"));

            m_parameter.Modified += HeaderObject_Modified;
        }

        /// <summary>
        /// A notification event indicating the underlying chromatix content was modified
        /// in some fashion.
        /// </summary>
        /// <remarks>
        /// Changes to the values of member elements are "bubbled up" through this notification
        /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
        /// fine, but is not guaranteed to note the actual leaf element that changed.
        /// </remarks>
        public event EventHandler Modified;

        /// <summary>
        /// Passes a store change on to subscribers with this object as the sender.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// Annotation for this complex type: A mixed collection of Parameter and ParameterCollection entries.  Because the size<p>
        /// and content of this collection type is varying, it can only be accessed using the the REF header variable.<p>
        /// 
        /// This complex type is marked as AEC-Block in the binary output generation tool<p>.
        /// </summary>
        public class drc_gain_dataClass
        {
            /// <summary>
            /// Store for the collection; the list below must match its entries one for one and in
            /// the same order.
            /// </summary>
            protected Parameter m_parameter;


            /// <summary>
            /// Keeps one wrapper per stored hdr aec entry at the same index as in the store.
            /// </summary>
            private List<mod_csmce11_hdr_aec_dataTypeClass> mod_csmce11_hdr_aec_dataList;

            public drc_gain_dataClass(Parameter parameter = null)
            {
                m_parameter = null;

                if (parameter != null)
                    Initialize(parameter);
            }

            /// <summary>
            /// Set the backing store Parameter.
            /// </summary>
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            /// <summary>
            /// Rebinding discards all old entry wrappers and rebuilds them from the new store.
            /// </summary>
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;

                m_parameter = parameter;

                // The list must be new before the count is set, because the Count setter fills it
                // by index from zero.
                mod_csmce11_hdr_aec_dataList = new List<mod_csmce11_hdr_aec_dataTypeClass>();
                // A missing child gives zero entries; the Count setter, which looks the child up by
                // name, is skipped then.
                if (m_parameter.Find("mod_csmce11_hdr_aec_data") != null) this.mod_csmce11_hdr_aec_dataCount = (uint) m_parameter.Find("mod_csmce11_hdr_aec_data").Count;

                m_parameter.Modified += HeaderObject_Modified;
            }

            /// <summary>
            /// A notification event indicating the underlying chromatix content was modified
            /// in some fashion.
            /// </summary>
            /// <remarks>
            /// Changes to the values of member elements are "bubbled up" through this notification
            /// to indicate a change in the object.  The granularity of Modified events is thus moderately 
            /// fine, but is not guaranteed to note the actual leaf element that changed.
            /// </remarks>
            public event EventHandler Modified;

            /// <summary>
            /// Passes a store change on to subscribers with this object as the sender.
            /// </summary>
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }

            /// <summary>
            /// See the "Schema Choice Resolution" provided for this collection.
            /// </summary>
            public uint mod_csmce11_hdr_aec_dataCount
            {
                // Reports the wrapper list size, which matches the store only while every change
                // goes through this class.
                get { return (uint) mod_csmce11_hdr_aec_dataList.Count; }
                set
                {
                    Parameter actualCollection = m_parameter["mod_csmce11_hdr_aec_data"];
                    // Resizes the store first; the list then follows the size the store actually
                    // reports.
                    actualCollection.Count = (int) value;
                    // Shrinking drops wrappers from the end, matching the entries the store cut.
                    while (mod_csmce11_hdr_aec_dataList.Count > actualCollection.Count)
                    {
                        mod_csmce11_hdr_aec_dataList.RemoveAt(mod_csmce11_hdr_aec_dataList.Count - 1);
                    }
                    // Growing wraps each new stored entry at the index equal to the current list
                    // size.
                    while (mod_csmce11_hdr_aec_dataList.Count < actualCollection.Count)
                        mod_csmce11_hdr_aec_dataList.Add(new mod_csmce11_hdr_aec_dataTypeClass(actualCollection[mod_csmce11_hdr_aec_dataList.Count]));
                }
            }

            /// <summary>
            /// See the "Schema Choice Resolution" provided for this collection.<p>
            /// Returns the entries of the mod_csmce11_hdr_aec_dataList list as an array.
            /// </summary>
            public mod_csmce11_hdr_aec_dataTypeClass[] mod_csmce11_hdr_aec_data { get { return mod_csmce11_hdr_aec_dataList.ToArray(); } }

            /// <summary>
            /// Inserts a new mod_csmce11_hdr_aec_data entry into the collection in front
            /// of the entry specified by index.
            /// </summary>
            /// <param name="index">Index of the entry to insert before</param>
            public void mod_csmce11_hdr_aec_dataInsert(int index)
            {
                // Inserts into the store first, so that actualCollection[index] is the new entry
                // when its wrapper is built.
                Parameter actualCollection = m_parameter["mod_csmce11_hdr_aec_data"];
                actualCollection.Insert(index);
                mod_csmce11_hdr_aec_dataList.Insert(index, new mod_csmce11_hdr_aec_dataTypeClass(actualCollection[index]));
            }

            /// <summary>
            /// Removes the mod_csmce11_hdr_aec_data entry from the parameter blob specified
            /// by the provided index.
            /// </summary>
            /// <param name="index">Index to the entry to be removed</param>
            public void mod_csmce11_hdr_aec_dataRemoveAt(int index)
            {
                // Removes from the store and then from the list at the same index; if the store
                // throws, the list is left as it was.
                m_parameter["mod_csmce11_hdr_aec_data"].RemoveAt(index);
                mod_csmce11_hdr_aec_dataList.RemoveAt(index);
            }
        }
    }
}
