/*
 * Keeps one current white balance setting (lux index, CCT and red, green and blue gains) together
 * with a list of distinct gain sets. Each WhiteBalance setter stores the value in the current
 * Gains object, raises PropertyChanged and then forwards the value to the current project
 * scenario's simulator when one exists. CurrentWBGain and AddWBGain add gain sets to the list,
 * skipping any whose R, G and B already match an entry. SaveSession and RestoreSession copy CCT
 * and the three gains to and from a value store under the scenario's full name and the "WB"
 * section.
 */
using System.Collections.Generic;
using System.ComponentModel;
namespace ChromatixFramework.WhiteBalanceGain
{
    public class WhiteBalance : INotifyPropertyChanged
    {
        /// <summary>
        /// Plain data holder: its properties only wrap the public fields and raise no change
        /// events, unlike the WhiteBalance properties of the same names.
        /// </summary>
        public class Gains
        {
            public Gains()
            {
                // A new set starts at lux index 200 and CCT 6500, with all three gains equal at
                // 1.0.
                m_LuxIndex = 200;
                m_CCT = 6500;
                m_GainR = 1.0f;
                m_GainG = 1.0f;
                m_GainB = 1.0f;
            }
            public int m_LuxIndex;
            public int m_CCT;
            public float m_GainR;
            public float m_GainG;
            public float m_GainB;

            public int LuxIndex
            {
                get { return m_LuxIndex; }
                set
                {
                   m_LuxIndex = value;
                }
            }
            public int CCT
            {
                get { return m_CCT; }
                set
                {
                    m_CCT = value;
                }
            }

            /// <summary>
            /// Gets or sets the Red gain value.
            /// </summary>
            public float R
            {
                get { return m_GainR; }
                set
                {
                   m_GainR = value;
                }
            }

            /// <summary>
            /// Gets or sets the Green gain value.
            /// </summary>
            public float G
            {
                get { return m_GainG; }
                set
                {
                    m_GainG = value;
                }
            }

            /// <summary>
            /// Gets or sets the Blue gain value.
            /// </summary>
            public float B
            {
                get { return m_GainB; }
                set
                {
                   m_GainB = value;
                }
            }
        };

        /// <summary>
        /// m_Gains is the current set; m_GainList collects the distinct sets, compared by R, G and
        /// B only.
        /// </summary>
        protected List<Gains> m_GainList;
        protected Gains m_Gains;

        public WhiteBalance()
        {
            m_Gains = new Gains();
            m_GainList = new List<Gains>();
            // The list starts with the current set itself, so changing R, G or B through
            // WhiteBalance also changes this list entry, because both refer to the same object.
            m_GainList.Add(m_Gains);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Only CCT, R, G and B are written; LuxIndex is not saved. A current scenario must exist,
        /// since its FullName is read with no null check.
        /// </summary>
        public void SaveSession(RalnoZa.IValueStore store)
        {
            store.SetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "CCT", m_Gains.CCT);
            store.SetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "R", m_Gains.R);
            store.SetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "G", m_Gains.G);
            store.SetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "B", m_Gains.B);
        }
        public void RestoreSession(RalnoZa.IValueStore store)
        {
            // Values are assigned straight to m_Gains, bypassing the WhiteBalance setters, so no
            // PropertyChanged is raised and the simulator is not updated on restore.
            m_Gains.CCT = store.GetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "CCT", m_Gains.CCT);
            m_Gains.R = store.GetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "R", m_Gains.R);
            m_Gains.G = store.GetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "G", m_Gains.G);
            m_Gains.B = store.GetValue(ChromatixMain.Instance.GetCurrentProjectScenario().FullName, null, "WB", null, "B", m_Gains.B);
        }

        /// <summary>
        /// Each setter keeps the same order: store, notify, then push to the simulator only if both
        /// the scenario and its Simulator are non-null.
        /// </summary>
        public int LuxIndex
        {
            get { return m_Gains.LuxIndex; }
            set
            {
                m_Gains.LuxIndex = value;
                this.OnPropertyChanged("LuxIndex");
                if (null != ChromatixMain.Instance.GetCurrentProjectScenario() && null != ChromatixMain.Instance.GetCurrentProjectScenario().Simulator)
                {
                    ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.SetLuxIndex(value);
                }
                
            }
        }
        public int CCT
        {
            get { return m_Gains.CCT; }
            set
            {
                m_Gains.CCT = value;
                this.OnPropertyChanged("CCT");
                if (null != ChromatixMain.Instance.GetCurrentProjectScenario() && null != ChromatixMain.Instance.GetCurrentProjectScenario().Simulator)
                {
                    // The simulator takes CCT as uint; in an unchecked context a negative value
                    // wraps, so -1 arrives as 4294967295.
                    ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.SetCCT((uint)value);
                }

            }
        }
        /// <summary>
        /// Gets or sets the Red gain value.
        /// </summary>
        public float R
        {
            get { return m_Gains.R; }
            set
            {
                m_Gains.R = value;
                this.OnPropertyChanged("R");
                if (null != ChromatixMain.Instance.GetCurrentProjectScenario() && null != ChromatixMain.Instance.GetCurrentProjectScenario().Simulator)
                {
                    ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.SetR(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Green gain value.
        /// </summary>
        public float G
        {
            get { return m_Gains.G; }
            set
            {
                m_Gains.G = value;
                this.OnPropertyChanged("G");
                if (null != ChromatixMain.Instance.GetCurrentProjectScenario() && null != ChromatixMain.Instance.GetCurrentProjectScenario().Simulator)
                {
                    ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.SetG(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Blue gain value.
        /// </summary>
        public float B
        {
            get { return m_Gains.B; }
            set
            {
                m_Gains.B = value;
                this.OnPropertyChanged("B");
                if (null != ChromatixMain.Instance.GetCurrentProjectScenario() && null != ChromatixMain.Instance.GetCurrentProjectScenario().Simulator)
                {
                    ChromatixMain.Instance.GetCurrentProjectScenario().Simulator.SetB(value);
                }
            }
        }

        /// <summary>
        /// Replacing the current set raises no PropertyChanged and sends nothing to the simulator.
        /// If an entry with equal gains exists, m_Gains still becomes the new object, and the list
        /// keeps the older one.
        /// </summary>
        public Gains CurrentWBGain
        {
            get { return m_Gains; }
            set
            {
                m_Gains = value;
                AddWBGain(m_Gains);
            }
        }

        /// <summary>
        /// Both branches return the argument, never the matching list entry, so callers cannot tell
        /// whether it was added.
        /// </summary>
        public Gains AddWBGain(Gains wbgain)
        {
            if ((IsExist(wbgain))!=null)
            {
                return wbgain;
            }
            else
            {
                // The field is protected and could have been set to null, so the list is recreated
                // before adding.
                if (m_GainList == null)
                {
                    m_GainList = new List<Gains>();
                }
                m_GainList.Add(wbgain);
                return wbgain;
            }
        }

        /// <summary>
        /// Returns the first entry whose R, G and B equal the argument's exactly, or null. LuxIndex
        /// and CCT are ignored, so gains of 1.0, 1.0, 1.0 at CCT 3000 match the default set at CCT
        /// 6500.
        /// </summary>
        public Gains IsExist(Gains gains)
        {
            if (m_GainList != null)
            {
                foreach (Gains gain in m_GainList)
                {
                    // Float comparison is exact, so 1.0f and 1.0000001f count as different sets.
                    if (gains.R == gain.R && gains.G == gain.G && gains.B == gain.B)
                    {
                        return gain;
                    }
                }
            }
            return null;
        }
    }
}
