/*
 * Picks the computation class for a configuration by its version. Only version 1.0 is accepted and
 * yields a ComputationV10; a null configuration or any other major or minor version throws. The
 * last instance created is kept in a static field that every successful call replaces.
 */
using System;
using RalnoZa;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    public static class ComputationFactory
    {
        /// <summary>
        /// Overwritten by each successful GetInstance call; an earlier value is never returned in
        /// place of a new one.
        /// </summary>
        private static IAWBInitialTuningV2Computation m_Instance;

        public static IAWBInitialTuningV2Computation GetInstance(IAWBInitialTuningV2Config configData, 
                                                                    Sensitivity sensitivity, 
                                                                    Parameter parameter)
        {
            if (configData != null)
            {
                Version version = configData.GetVersion();
                switch (version.Major)
                {
                    case 1:
                        switch (version.Minor)
                        {
                            case 0:
                                m_Instance = new ComputationV10(configData, sensitivity, parameter);
                                break;
                            default:
                                throw new Exception(String.Format("The version {0}.{1} of the configuration data file is not supported", version.Major, version.Minor));
                        }
                        break;
                    default:
                        throw new Exception(String.Format("The version {0}.{1} of the configuration data file is not supported", version.Major, version.Minor));
                }
            }
            else
            {
                throw new Exception("No valid configuration data was provided");
            }

            return m_Instance;
        }
    }

    /// <summary>
    /// Adds nothing to ComputationBase, so version 1.0 uses the base behaviour unchanged.
    /// </summary>
    public class ComputationV10 : ComputationBase
    {
        public ComputationV10(IAWBInitialTuningV2Config configData, Sensitivity sensitivity, Parameter parameter) : base(configData, sensitivity, parameter)
        {
        }
    }
}
