/*
 * Typed views over Parameter nodes for trigger ranges, float values, difference thresholds and
 * extension entries. Every class binds one node in Initialize, reached from the constructor or the
 * Parameter setter. Each re-raises the node's Modified event with itself as the sender and reads
 * named children by casting their values. The two composite classes build child views for their
 * triggerPt and triggerData children at bind time. statsExtensionParamTypeClass builds an array
 * helper for its data child instead.
 */
using System;
using RalnoZa;

namespace statsglobalelements
{
    /// <summary>
    /// A start and end pair of floats, used as the trigger point of both composite classes below.
    /// </summary>
    public class glbTriggerPointTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public glbTriggerPointTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // A new delegate matches the one added earlier because delegates compare by target
                // and method. Without this removal, the previous node would keep raising this
                // wrapper's event.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter startParameter
        {
            get
            {
                return m_parameter["start"];
            }
        }

        
        /// <summary>
        /// No order between start and end is checked; the two values are read and written
        /// independently.
        /// </summary>
        public Single start
        {
            get
            {
                return (Single)(startParameter.Value);
            }

            set
            {
                startParameter.Value = value;
            }
        }

        public RalnoZa.Parameter endParameter
        {
            get
            {
                return m_parameter["end"];
            }
        }

        
        public Single end
        {
            get
            {
                return (Single)(endParameter.Value);
            }

            set
            {
                endParameter.Value = value;
            }
        }
    }

    /// <summary>
    /// Wraps a single float child named data. Reading it while unbound throws at the indexer.
    /// </summary>
    public class glbFloatDataTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public glbFloatDataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter dataParameter
        {
            get
            {
                return m_parameter["data"];
            }
        }

        
        public Single data
        {
            get
            {
                return (Single)(dataParameter.Value);
            }

            set
            {
                dataParameter.Value = value;
            }
        }
    }

    public class glbTriggerDataFloatTypeClass
    {
        /// <summary>
        /// Public fields replaced on every bind. A caller holding the old child views keeps views
        /// of the previous node's children.
        /// </summary>
        public glbTriggerPointTypeClass triggerPt;
        public glbFloatDataTypeClass triggerData;
        protected RalnoZa.Parameter m_parameter;

        public glbTriggerDataFloatTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // If Find returns null for a child, the child view is built unbound, because its
            // constructor skips Initialize on null. Its properties then throw when read.
            triggerPt = new glbTriggerPointTypeClass(m_parameter.Find("triggerPt"));
            triggerData = new glbFloatDataTypeClass(m_parameter.Find("triggerData"));
            // Subscribed after the child views exist. This class forwards only its own node's
            // Modified event; it does not listen to triggerPt or triggerData.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Three thresholds. Location and size are read as Single and the count as int, so each getter
    /// needs the stored value in its own type.
    /// </summary>
    public class FaceROIDiffThresholdDataTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public FaceROIDiffThresholdDataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter locationThresholdParameter
        {
            get
            {
                return m_parameter["locationThreshold"];
            }
        }

        
        public Single locationThreshold
        {
            get
            {
                return (Single)(locationThresholdParameter.Value);
            }

            set
            {
                locationThresholdParameter.Value = value;
            }
        }

        public RalnoZa.Parameter sizeThresholdParameter
        {
            get
            {
                return m_parameter["sizeThreshold"];
            }
        }

        
        public Single sizeThreshold
        {
            get
            {
                return (Single)(sizeThresholdParameter.Value);
            }

            set
            {
                sizeThresholdParameter.Value = value;
            }
        }

        public RalnoZa.Parameter countThresholdParameter
        {
            get
            {
                return m_parameter["countThreshold"];
            }
        }

        
        public int countThreshold
        {
            get
            {
                return (int)(countThresholdParameter.Value);
            }

            set
            {
                countThresholdParameter.Value = value;
            }
        }
    }

    /// <summary>
    /// Same shape as glbTriggerDataFloatTypeClass, except that triggerData is the three-threshold
    /// view.
    /// </summary>
    public class FaceROIDiffThresholdTypeClass
    {
        public glbTriggerPointTypeClass triggerPt;
        public FaceROIDiffThresholdDataTypeClass triggerData;
        protected RalnoZa.Parameter m_parameter;

        public FaceROIDiffThresholdTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Both child views are rebuilt from the new node on each bind. A missing child leaves
            // an unbound view, as described above.
            triggerPt = new glbTriggerPointTypeClass(m_parameter.Find("triggerPt"));
            triggerData = new FaceROIDiffThresholdDataTypeClass(m_parameter.Find("triggerData"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }

    /// <summary>
    /// Describes one extension entry through an ID, a Name, an enable flag and an array of floats,
    /// all read from the bound node.
    /// </summary>
    public class statsExtensionParamTypeClass
    {
        protected RalnoZa.Parameter m_parameter;

        public statsExtensionParamTypeClass(Parameter parameter = null)
        {
            m_parameter = null;

            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // The helper is rebuilt from the data child of the new node on every bind, before the
            // subscription is added, so it refers to the current node.
            data = new ParameterSimpleTypeArrayHelper<Single>(m_parameter.Find("data"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter IDParameter
        {
            get
            {
                return m_parameter["ID"];
            }
        }

        
        public int ID
        {
            get
            {
                return (int)(IDParameter.Value);
            }

            set
            {
                IDParameter.Value = value;
            }
        }

        public RalnoZa.Parameter NameParameter
        {
            get
            {
                return m_parameter["Name"];
            }
        }

        
        public string Name
        {
            get
            {
                return (string)(NameParameter.Value);
            }

            set
            {
                NameParameter.Value = value;
            }
        }

        public RalnoZa.Parameter enableFlagParameter
        {
            get
            {
                return m_parameter["enableFlag"];
            }
        }

        
        public bool enableFlag
        {
            get
            {
                // The cast requires the stored value to be a bool; any other type makes the getter
                // throw.
                return (bool)(enableFlagParameter.Value);
            }

            set
            {
                enableFlagParameter.Value = value;
            }
        }

        // Array Helpers

        public ParameterSimpleTypeArrayHelper<Single> data { get; private set; }
    }
}
