/*
 * Wraps two Parameter nodes in typed views. Each class holds one node, reads and writes its named
 * children through casts, and re-raises the node's Modified event with itself as the sender.
 * Binding goes through Initialize, which the constructor or the Parameter setter calls. Initialize
 * moves the event subscription from the old node to the new one. PDAFInformationClass also builds
 * an array helper over its PDBlackLevel child at bind time, so the helper follows whichever node
 * was bound last.
 */
using System;
using RalnoZa;

namespace camxpdafconfig
{
    public class PDAFInformationClass
    {
        /// <summary>
        /// Null until a non-null Parameter is passed to the constructor or assigned; every typed
        /// property below dereferences it.
        /// </summary>
        protected RalnoZa.Parameter m_parameter;

        /// <summary>
        /// A null argument leaves the wrapper unbound, with no subscription and no PDBlackLevel
        /// helper. Binding can happen later through the Parameter setter.
        /// </summary>
        public PDAFInformationClass(Parameter parameter = null)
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
                // Every assignment rebinds through Initialize. Assigning null throws a
                // NullReferenceException at the Find call there, after the old subscription has
                // already been removed.
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            // The old subscription must go before m_parameter is overwritten, or the old node
            // keeps forwarding its changes here. A new delegate removes it because delegates
            // compare equal by target and method. Rebinding to the same node therefore still
            // leaves exactly one subscription.
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // Rebuilt on every bind so that the helper reads the current node, not a previously
            // bound one.
            PDBlackLevel = new ParameterSimpleTypeArrayHelper<UInt32>(m_parameter.Find("PDBlackLevel"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // Modified is null when nothing is subscribed. The event goes out with this wrapper as
            // the sender, not the Parameter that changed.
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter PDAFNameParameter
        {
            get
            {
                // Looked up by name on each access, so the result comes from whichever node is
                // bound at that moment.
                return m_parameter["PDAFName"];
            }
        }

        
        public string PDAFName
        {
            get
            {
                return (string)(PDAFNameParameter.Value);
            }

            set
            {
                PDAFNameParameter.Value = value;
            }
        }

        public RalnoZa.Parameter PDOrientationParameter
        {
            get
            {
                return m_parameter["PDOrientation"];
            }
        }

        
        public PDAFOrientationEnum PDOrientation
        {
            get
            {
                // The getter only casts, so it depends on the stored value being of a type this
                // cast accepts; any other type throws here.
                return (PDAFOrientationEnum)(PDOrientationParameter.Value);
            }

            set
            {
                PDOrientationParameter.Value = value;
            }
        }

        public RalnoZa.Parameter PDDefocusConfidenceThresholdParameter
        {
            get
            {
                return m_parameter["PDDefocusConfidenceThreshold"];
            }
        }

        
        public int PDDefocusConfidenceThreshold
        {
            get
            {
                return (int)(PDDefocusConfidenceThresholdParameter.Value);
            }

            set
            {
                PDDefocusConfidenceThresholdParameter.Value = value;
            }
        }

        // Array Helpers

        public ParameterSimpleTypeArrayHelper<UInt32> PDBlackLevel { get; private set; }
    }

    /// <summary>
    /// Uses the same binding and event scheme as the class above but has no array helper, so
    /// Initialize only moves the subscription.
    /// </summary>
    public class PDAFPixelCoordinatesClass
    {
        protected RalnoZa.Parameter m_parameter;

        public PDAFPixelCoordinatesClass(Parameter parameter = null)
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
            // With a null node this line throws, because the Modified subscription is the first
            // dereference of the new value.
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter PDXCoordinateParameter
        {
            get
            {
                return m_parameter["PDXCoordinate"];
            }
        }

        
        public UInt32 PDXCoordinate
        {
            get
            {
                // Reading while unbound throws at the indexer on m_parameter; reading a value of
                // another type throws at the cast.
                return (UInt32)(PDXCoordinateParameter.Value);
            }

            set
            {
                PDXCoordinateParameter.Value = value;
            }
        }

        public RalnoZa.Parameter PDYCoordinateParameter
        {
            get
            {
                return m_parameter["PDYCoordinate"];
            }
        }

        
        public UInt32 PDYCoordinate
        {
            get
            {
                return (UInt32)(PDYCoordinateParameter.Value);
            }

            set
            {
                PDYCoordinateParameter.Value = value;
            }
        }

        public RalnoZa.Parameter PDPixelShieldInformationParameter
        {
            get
            {
                return m_parameter["PDPixelShieldInformation"];
            }
        }

        
        public PDAFPixelShieldInformationEnum PDPixelShieldInformation
        {
            get
            {
                return (PDAFPixelShieldInformationEnum)(PDPixelShieldInformationParameter.Value);
            }

            set
            {
                PDPixelShieldInformationParameter.Value = value;
            }
        }
    }
}
