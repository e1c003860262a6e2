/*
 * Exposes the reserve section of the tonemapping tuning data as unsigned integer and float
 * properties, each read from or written to an entry looked up by key on the bound node. It builds
 * no child objects: binding through the constructor or Parameter only stores the node and moves
 * the Modified subscription, which re-raises changes with this object as sender.
 */
namespace tmc_1_2_0
{
    #region Parameter version record classes
    // TYPE: chromatix_tmc12_reserveTypeClass
    // DERIVED: chromatix
    // PATH_PARENT: /
    // PATH: /chromatix_tmc12_reserve
    // PATH_INDEXES: 
    public class chromatix_tmc12_reserveTypeClass
    {
        #region Private data members
        /// <summary>
        /// Null until bound; every property below indexes it directly, so using them on an unbound
        /// object throws a NullReferenceException.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        #endregion

        #region Constructors
        /// <summary>
        /// Created by chromatix_tmc12TypeClass.Initialize from the chromatix_tmc12_reserve child; a
        /// null child leaves this object unbound.
        /// </summary>
        public chromatix_tmc12_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
                Initialize(parameter);
        }

        #endregion

        #region Parameter field properties
        public RalnoZa.Parameter Parameter
        {
            get
            {
                return m_parameter;
            }

            set
            {
                // Requires a non-null node, since Initialize dereferences it when subscribing.
                Initialize(value);
            }
        }

        #endregion

        #region Events
        public event System.EventHandler Modified;

        #endregion

        #region Event handlers
        private void Initialize(RalnoZa.Parameter parameter)
        {
            // Detaching first keeps a rebound object from also reacting to its previous node.
            if (m_parameter != null)
                m_parameter.Modified -= this.HeaderObject_Modified;

            m_parameter = parameter;

            // This is the only work after storing the node, because there are no children to
            // rebuild.
            m_parameter.Modified += this.HeaderObject_Modified;
        }

        private void HeaderObject_Modified(object sender, System.EventArgs e)
        {
            // Listeners receive this wrapper as sender and a new EventArgs, not the node's own
            // arguments.
            if (this.Modified != null)
                this.Modified(this, new System.EventArgs());
        }

        #endregion

        #region Helper functions

        #endregion

        #region Parameter properties
        public RalnoZa.Parameter use_gtmParameter
        {
            get
            {
                // Keyed lookup on every call; the property name and the key string match, and it
                // is the key that selects the entry.
                return m_parameter["use_gtm"];
            }
        }

        // Enable GTM
        public uint use_gtm
        {
            get
            {
                // Read as uint; nothing here restricts it to 0 or 1, so any unsigned value is
                // returned as stored.
                return (uint)use_gtmParameter.Value;
            }

            set
            {
                // Writes pass the uint straight to the entry without validation.
                use_gtmParameter.Value = value;
            }
        }

        public RalnoZa.Parameter use_ltmParameter
        {
            get
            {
                return m_parameter["use_ltm"];
            }
        }

        // Enable LTM
        public uint use_ltm
        {
            get
            {
                // use_ltm is independent of use_gtm; both may be set together, or neither.
                return (uint)use_ltmParameter.Value;
            }

            set
            {
                use_ltmParameter.Value = value;
            }
        }

        public RalnoZa.Parameter curve_modelParameter
        {
            get
            {
                return m_parameter["curve_model"];
            }
        }

        // Interpolation model
        public uint curve_model
        {
            get
            {
                // curve_model and curve_order are plain uint entries; this class does not check
                // which values are meaningful.
                return (uint)curve_modelParameter.Value;
            }

            set
            {
                curve_modelParameter.Value = value;
            }
        }

        public RalnoZa.Parameter curve_orderParameter
        {
            get
            {
                return m_parameter["curve_order"];
            }
        }

        // Interpolation order
        public uint curve_order
        {
            get
            {
                return (uint)curve_orderParameter.Value;
            }

            set
            {
                curve_orderParameter.Value = value;
            }
        }

        public RalnoZa.Parameter tone_max_ratioParameter
        {
            get
            {
                return m_parameter["tone_max_ratio"];
            }
        }

        // Max boost value in tone curve
        public float tone_max_ratio
        {
            get
            {
                // Returned as a float with no upper or lower bound applied here.
                return (float)tone_max_ratioParameter.Value;
            }

            set
            {
                tone_max_ratioParameter.Value = value;
            }
        }

        public RalnoZa.Parameter reserve_rsv_para1Parameter
        {
            get
            {
                // The five reserve_rsv_para entries share this shape, each a float looked up by
                // its own key.
                return m_parameter["reserve_rsv_para1"];
            }
        }

        // NONE
        public float reserve_rsv_para1
        {
            get
            {
                return (float)reserve_rsv_para1Parameter.Value;
            }

            set
            {
                reserve_rsv_para1Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter reserve_rsv_para2Parameter
        {
            get
            {
                return m_parameter["reserve_rsv_para2"];
            }
        }

        // NONE
        public float reserve_rsv_para2
        {
            get
            {
                return (float)reserve_rsv_para2Parameter.Value;
            }

            set
            {
                reserve_rsv_para2Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter reserve_rsv_para3Parameter
        {
            get
            {
                return m_parameter["reserve_rsv_para3"];
            }
        }

        // NONE
        public float reserve_rsv_para3
        {
            get
            {
                return (float)reserve_rsv_para3Parameter.Value;
            }

            set
            {
                reserve_rsv_para3Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter reserve_rsv_para4Parameter
        {
            get
            {
                return m_parameter["reserve_rsv_para4"];
            }
        }

        // NONE
        public float reserve_rsv_para4
        {
            get
            {
                return (float)reserve_rsv_para4Parameter.Value;
            }

            set
            {
                reserve_rsv_para4Parameter.Value = value;
            }
        }

        public RalnoZa.Parameter reserve_rsv_para5Parameter
        {
            get
            {
                return m_parameter["reserve_rsv_para5"];
            }
        }

        // NONE
        public float reserve_rsv_para5
        {
            get
            {
                return (float)reserve_rsv_para5Parameter.Value;
            }

            set
            {
                // Written straight through, like every other entry in this class.
                reserve_rsv_para5Parameter.Value = value;
            }
        }
        #endregion
    }
    #endregion
}
