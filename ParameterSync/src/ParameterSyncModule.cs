/*
 * A hidden host module that owns one ParameterSynchronization and feeds it the scenario of each
 * new session. Callers reach core parameter sync checks through IParameterSync. The synchronizer
 * is created in OnCreate, and each non-null session replaces its scenario.
 */
using ChromatixFramework;

namespace ChromatixExtension
{
    class ParameterSyncModule : ChromatixModule, IParameterSync
    {
        private ParameterSynchronization m_ParameterSynchronization;

        #region Constructor

        public ParameterSyncModule() : base()
		{
            Setup(ModuleType.Hidden, "Parameter Synchronization", "ParameterSynchronization", null, null, null);
			CallbackMask = 1u;
		}

        #endregion

        #region Overridden Methods

        public override void OnCreate()
        {
            m_ParameterSynchronization = new ParameterSynchronization();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            if(session != null)
            {
                // ProjectScenario must be set first, because assigning Scenario immediately builds
                // a CoreParameterSync from both values.
                m_ParameterSynchronization.ProjectScenario = session.CurrentProjectScenario;
                m_ParameterSynchronization.Scenario = session.CurrentProjectScenario.ParameterScenario;
            }
        }
        #endregion


        #region IParameterSync

        public bool IsCoreParameterInSync(RalnoZa.Parameter parameter)
        {
            return m_ParameterSynchronization.IsCoreParameterInSync(parameter);
        }
        #endregion
    }
}
