/*
 * Rebuilds core parameter synchronization each time a scenario is assigned, first releasing the
 * previous CoreParameterSync and any special-case ones. A scenario named "MFNRBlend" also gets a
 * synchronizer for its sibling scenario "MFNRPostFilter". Only the main synchronizer answers
 * IsCoreParameterInSync.
 */
using System;
using System.Collections.Generic;

namespace ChromatixExtension
{
    public class ParameterSynchronization
    {
        private RalnoZa.ParameterScenario m_ParameterScenario;
        private CoreParameterSync m_CoreParameterSync;

        #region Constructor

        public ParameterSynchronization()
        {

        }

        #endregion

        #region Properties

        public RalnoZa.ParameterScenario Scenario
        {
            get
            {
                return m_ParameterScenario;
            }
            set
            {
                // Assign ProjectScenario before this property, since the setter builds
                // synchronizers with the current ProjectScenario; a null value leaves the existing
                // synchronizers in place.
                m_ParameterScenario = value;
                SetupSynchronization();
            }
        }

        public ChromatixFramework.ChromatixProject.ProjectScenario ProjectScenario { get; set; }

        /// <summary>
        /// Extra synchronizers for sibling scenarios; they stay subscribed to their parameters
        /// until the next scenario assignment clears them.
        /// </summary>
        private List<CoreParameterSync> SpecialCases { get; set; }

        #endregion

        #region Private Methods

        private void SetupSynchronization()
        {
            SetupCoreParameterSynchronization();
        }

        private void SetupCoreParameterSynchronization()
        {
            if (Scenario != null)
            {
                m_CoreParameterSync?.Clear();
                m_CoreParameterSync = new CoreParameterSync(Scenario, ProjectScenario);
                HandleSpecialCases();
            }
        }

        private void HandleSpecialCases()
        {
            if (Scenario != null)
            {
                if (SpecialCases != null)
                {
                    foreach (CoreParameterSync cps in SpecialCases)
                    {
                        cps.Clear();
                    }
                }
                SpecialCases = new List<CoreParameterSync>();

                MFNRPostFilterHandler();
            }
        }

        private void MFNRPostFilterHandler()
        {
            if (Scenario != null && SpecialCases != null)
            {
                if (Scenario.Name == "MFNRBlend")
                {
                    // Looks among the children of the current scenario's parent for the sibling
                    // named "MFNRPostFilter"; if none exists, no extra synchronizer is added.
                    RalnoZa.ParameterScenario scenario = Array.Find(Scenario.Parent.Children, x => x.Name == "MFNRPostFilter");
                    if (scenario != null)
                    {
                        CoreParameterSync cps = new CoreParameterSync(scenario, ProjectScenario);
                        SpecialCases.Add(cps);
                    }
                }
                else if (Scenario.Name == "MFNRPostFilter" || Scenario.Name == "MFNR") //this section is not used. added for future purposes if community changes (MFNR Parameter)behaviour
                {
                    // Assigning a scenario named "MFNRPostFilter" or "MFNR" throws here, after the
                    // main synchronizer has already been rebuilt.
                    throw new Exception("Unhandled behaviour change"); 
                }
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Queries only the main synchronizer, so Scenario must have been set to a non-null value
        /// first.
        /// </summary>
        public bool IsCoreParameterInSync(RalnoZa.Parameter parameter)
        {
            return m_CoreParameterSync.IsCoreParameterInSync(parameter);
        }

        #endregion
    }
}
