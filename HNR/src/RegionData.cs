using RalnoZa;

namespace HNR
{
    /// <summary>
    /// Holds every information needed for a HNR Region.
    /// </summary>
    public class RegionData
    {
        /// <summary>
        /// Stays null until SetCurrentTriggerParameter gets a supported tuning-data version. For
        /// any other version it keeps whatever layout it held before.
        /// </summary>
        protected RegionParameter m_Base;

        public RegionData()
        {
            m_Base = null;
            // These defaults also act as the fallbacks in RestoreSession when the store has no
            // saved value.
            SigmaScale = 3.0f;
            Slope = 1.5f;
            ID = 0;
            // -1 marks an entry that is not yet bound to a trigger index.
            RegionIndex = -1;
        }

        /// <summary>
        /// Gets the Region Parameter.
        /// </summary>
        public RegionParameter Region
        {
            get { return m_Base; }
            set { m_Base = value; }
        }

        /// <summary>
        /// Gets and sets the Chromatix Image.
        /// </summary>
        public ChromatixImage Image { get; set; }

        /// <summary>
        /// Gets and sets the sigma scale.
        /// </summary>
        public float SigmaScale { get; set; }

        /// <summary>
        /// Gets and sets the slope of the computed sigma curve.
        /// </summary>
        public float Slope { get; set; }

        /// <summary>
        /// Gets the trigger parameter ID
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// Region index 
        /// </summary>
        public int RegionIndex { get; set; }

        /// <summary>
        /// Determines the trigger parameter and sets the current Region.
        /// </summary>
        /// <param name="p">Parameter to be checked.</param>
        /// <param name="nMajor">chromatix version mojor.</param>
        /// <param name="nMinjor">chromatix version minor</param>
        /// <param name="Patch">chromatix version patch</param>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinjor, int Patch)
        {
            if (p != null)
            {
                // Only version 1.0.0 has a parameter layout. Other versions leave Region unchanged
                // rather than clearing it.
                if ((nMajor == 1) && (nMinjor == 0) && (Patch == 0))
                {
                    m_Base = new HNR_100(p);
                }
            }
        }

        /// <summary>
        /// Saves the module data.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="moduleName"></param>
        /// <param name="setName"></param>
        public void SaveSession(IValueStore session, string moduleName, string setName)
        {
            // Only these four scalars are stored under setName. Region and Image are not saved, so
            // they must be rebuilt after a restore.
            session.SetValue(null, null, moduleName, setName, "SigmaScale", SigmaScale);
            session.SetValue(null, null, moduleName, setName, "Slope", Slope);
            session.SetValue(null, null, moduleName, setName, "ID", ID);
            session.SetValue(null, null, moduleName, setName, "RegionIndex", RegionIndex);
        }

        /// <summary>
        /// Restores the module data.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="moduleName"></param>
        /// <param name="setName"></param>
        public void RestoreSession(IValueStore session, string moduleName, string setName)
        {
            // Each current value is passed as the default, so a missing key keeps the existing
            // setting.
            SigmaScale = session.GetValue(null, null, moduleName, setName, "SigmaScale", SigmaScale);
            Slope = session.GetValue(null, null, moduleName, setName, "Slope", Slope);
            ID = session.GetValue(null, null, moduleName, setName, "ID", ID);
            RegionIndex = session.GetValue(null, null, moduleName, setName, "RegionIndex", RegionIndex);
        }
    }
}
