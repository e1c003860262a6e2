/*
 * Keeps one trigger region's colour-correction state and turns it into a 3x3 matrix on request.
 * SetCurrentTriggerParameter binds a region parameter and builds a version-specific accessor, and
 * GetCCM later reads the matrix entries through that accessor. Until a supported version is bound,
 * GetCCM falls back to identity. SaveSession and RestoreSession move the scalar settings to and
 * from an IValueStore under matching keys. Restoring onto a freshly built object therefore uses
 * the constructor defaults for any key the store lacks.
 */
using System;
using RalnoZa;
using ChromatixFramework;

namespace ColorCorrection
{
    /// <summary>
    /// Per-trigger-region state: the region parameter and its version-specific accessor, the chart
    /// image and flat-field image loaded for it, and the optimisation settings and white-balance
    /// gains of the region. The images are not persisted; everything else is.
    /// </summary>
    public class RegionData
    {
        /// <summary>
        /// Assigned by SetCurrentTriggerParameter or the property setter. While it is null, GetCCM
        /// produces the identity for every entry.
        /// </summary>
        protected ParameterBase m_ParameterBase;
        protected Parameter m_RegionParameter;
        protected UInt32 m_ID;
        protected int m_RegionIdx;
        protected ChromatixImage m_InputImage;
        protected ChromatixImage m_InputFlatImage;
        /// <summary>
        /// Starts as Illum.Invalid and goes into the session as its integer value.
        /// </summary>
        protected Illum m_CCT;
        protected int m_GammaIndex;
        protected RGBType m_RGBTransformType;
        protected double m_NoiseRate;
        protected double m_Saturation;
        protected bool m_SaturationEnable;
        protected float m_WBGainR;
        protected float m_WBGainG;
        protected float m_WBGainB;

        /// <summary>
        /// A new region has no accessor, CCT Invalid, the sRGB transform, saturation 1.0 with its
        /// enable flag off, and all three white-balance gains at 1.0. The region parameter and both
        /// images are left unassigned here.
        /// </summary>
        public RegionData()
        {
            m_ParameterBase = null;
            m_ID = 0;
            m_RegionIdx = 0;
            m_CCT = Illum.Invalid;
            m_GammaIndex = 0;
            m_RGBTransformType = RGBType.SRGB;
            m_NoiseRate = 0.0;
            m_Saturation = 1.0;
            m_SaturationEnable = false;
            m_WBGainR = 1.0f;
            m_WBGainG = 1.0f;
            m_WBGainB = 1.0f;
        }

        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
        }

        public Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        public UInt32 ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public int RegionIdx
        {
            get { return m_RegionIdx; }
            set { m_RegionIdx = value; }
        }

        public ChromatixImage InputImage
        {
            get { return m_InputImage; }
            set { m_InputImage = value; }
        }

        public ChromatixImage InputFlatImage
        {
            get { return m_InputFlatImage; }
            set { m_InputFlatImage = value; }
        }

        public Illum CCT
        {
            get { return m_CCT; }
            set { m_CCT = value; }
        }

        /// <summary>
        /// Trigger index of the gamma region whose tables the optimisation and preview use.
        /// </summary>
        public int GammaIndex
        {
            get { return m_GammaIndex; }
            set { m_GammaIndex = value; }
        }

        public RGBType RGBTransformType
        {
            get { return m_RGBTransformType; }
            set { m_RGBTransformType = value; }
        }

        public double NoiseRate
        {
            get { return m_NoiseRate; }
            set { m_NoiseRate = value; }
        }

        public double Saturation
        {
            get { return m_Saturation; }
            set { m_Saturation = value; }
        }

        public bool SaturationEnable
        {
            get { return m_SaturationEnable; }
            set { m_SaturationEnable = value; }
        }

        public float WBGainR
        {
            get { return m_WBGainR; }
            set { m_WBGainR = value; }
        }

        public float WBGainG
        {
            get { return m_WBGainG; }
            set { m_WBGainG = value; }
        }

        public float WBGainB
        {
            get { return m_WBGainB; }
            set { m_WBGainB = value; }
        }

        /// <summary>
        /// Copies the region's matrix parameters into ccm[row, column]; the identity when the
        /// region has no accessor (no parameter bound or an unknown version).
        /// </summary>
        public void GetCCM(double[,] ccm)
        {
            // Entry (i, j) reads accessor index i * 3 + j, so row 1, column 2 reads index 5. Each
            // value is converted to double through Utilities.Convert. The array must be at least
            // 3x3, or a write throws IndexOutOfRangeException.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (m_ParameterBase != null)
                        ccm[i, j] = Utilities.Convert<double>(m_ParameterBase.GetCCMParameter(i * 3 + j).Value);
                    else
                        ccm[i, j] = (i == j) ? 1.0 : 0.0;
                }
            }
        }

        public void SaveSession(IValueStore session, string moduleName, string setName)
        {
            // Keys are the field names, and both enums are written as int. RestoreSession reads
            // exactly these keys, so renaming one here stops the stored value from coming back.
            // The region parameter, the accessor and the images are not written.
            session.SetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            session.SetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
            session.SetValue<int>(null, null, moduleName, setName, "m_CCT", (int)m_CCT);
            session.SetValue<int>(null, null, moduleName, setName, "m_GammaIndex", m_GammaIndex);
            session.SetValue<int>(null, null, moduleName, setName, "m_RGBTransformType", (int)m_RGBTransformType);
            session.SetValue<double>(null, null, moduleName, setName, "m_NoiseRate", m_NoiseRate);
            session.SetValue<double>(null, null, moduleName, setName, "m_Saturation", m_Saturation);
            session.SetValue<bool>(null, null, moduleName, setName, "m_SaturationEnable", m_SaturationEnable);
            session.SetValue<float>(null, null, moduleName, setName, "m_WBGainR", m_WBGainR);
            session.SetValue<float>(null, null, moduleName, setName, "m_WBGainG", m_WBGainG);
            session.SetValue<float>(null, null, moduleName, setName, "m_WBGainB", m_WBGainB);
        }

        /// <summary>
        /// The current field values serve as defaults when a key is absent.
        /// </summary>
        public void RestoreSession(IValueStore session, string moduleName, string setName)
        {
            // Only the eleven scalar fields are read back. The accessor and region parameter must
            // be bound again through SetCurrentTriggerParameter before GetCCM returns real values.
            m_RegionIdx = session.GetValue<int>(null, null, moduleName, setName, "m_RegionIdx", m_RegionIdx);
            m_ID = session.GetValue<uint>(null, null, moduleName, setName, "m_ID", m_ID);
            // The stored int is cast back to Illum with no range check, so a number outside the
            // enum is kept as it is. The RGBType cast below behaves the same way.
            m_CCT = (Illum)session.GetValue<int>(null, null, moduleName, setName, "m_CCT", (int)m_CCT);
            m_GammaIndex = session.GetValue<int>(null, null, moduleName, setName, "m_GammaIndex", m_GammaIndex);
            m_RGBTransformType = (RGBType)session.GetValue<int>(null, null, moduleName, setName, "m_RGBTransformType", (int)m_RGBTransformType);
            m_NoiseRate = session.GetValue<double>(null, null, moduleName, setName, "m_NoiseRate", m_NoiseRate);
            m_Saturation = session.GetValue<double>(null, null, moduleName, setName, "m_Saturation", m_Saturation);
            m_SaturationEnable = session.GetValue<bool>(null, null, moduleName, setName, "m_SaturationEnable", m_SaturationEnable);
            m_WBGainR = session.GetValue<float>(null, null, moduleName, setName, "m_WBGainR", m_WBGainR);
            m_WBGainG = session.GetValue<float>(null, null, moduleName, setName, "m_WBGainG", m_WBGainG);
            m_WBGainB = session.GetValue<float>(null, null, moduleName, setName, "m_WBGainB", m_WBGainB);
        }

        public void PrintDebugInfo()
        {
            // Only the region index, ID, CCT and gamma index are logged.
            ChromatixMain.Log("CC, PrintDebugInfo.");
            ChromatixMain.Log(String.Format("{0} = {1}, {2} = {3}", "m_RegionIdx", m_RegionIdx, "m_ID", m_ID));
            ChromatixMain.Log(String.Format("{0} = {1}, {2} = {3}", "m_CCT", m_CCT, "m_GammaIndex", m_GammaIndex));
        }

        /// <summary>
        /// Binds p to this region. The accessor is built for versions 1.2.0 and 1.3.0; for any
        /// other version it keeps its previous value, but RegionParameter is still updated.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p, int nMajor, int nMinor, int nPatch)
        {
            // A null p changes nothing: the region parameter and the accessor both keep their
            // earlier values.
            if (p != null)
            {
                m_RegionParameter = p;
                // Only exact version triples match. For example, 1.2.0 builds CC120, 1.3.0 builds
                // CC130, and 1.2.1 matches neither test. The two conditions can never both be
                // true.
                if (nMajor == 1 && nMinor == 2 && nPatch == 0)
                {
                    m_ParameterBase = new CC120(p);
                }
                if (nMajor == 1 && nMinor == 3 && nPatch == 0)
                {
                    m_ParameterBase = new CC130(p);
                }
            }
        }
    }
}
