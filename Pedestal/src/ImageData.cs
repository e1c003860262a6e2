/*
 * Holds one image's pedestal statistics: four per-Bayer-channel grids of NX*NY unsigned values (R,
 * GR, GB, B) plus a single SD value. PedestalRegionBase fills one instance per loaded image and
 * keeps a separate instance for the running average, which it rewrites in place by index. Only SD
 * raises PropertyChanged; replacing or editing the arrays notifies nobody.
 */
using System;
using System.ComponentModel;

namespace Pedestal
{
    class ImageData : INotifyPropertyChanged
    {
        uint[] m_R;
        uint[] m_GR;
        uint[] m_GB;
        uint[] m_B;
        uint m_SD;
        string m_FilePath;

        public ImageData()
        {
            // Grid size comes from the PedestalCPP NX and NY constants, the same total
            // CalculateAverage loops over.
            int total = PedestalCPP.PedestalCPP.NX* PedestalCPP.PedestalCPP.NY;
            m_R = new uint[total];
            m_GR = new uint[total];
            m_GB = new uint[total];
            m_B = new uint[total];
            Reset();
        }

        public void Reset()
        {
            SD = 0;
            // Bounded by R's length, so all four arrays are assumed to share it.
            for (int i = 0; i < m_R.Length; ++i)
            {
                m_R[i] = 0;
                m_GR[i] = 0;
                m_B[i] = 0;
                m_GB[i] = 0;
            }
        }

        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }
        public uint SD
        {
            get { return m_SD; }
            set { m_SD = value; OnPropertyChanged("SD"); }
        }



        public uint[] R
        {
            get { return m_R; }
            set { m_R = value; }
        }

        public uint[] GR
        {
            get { return m_GR; }
            set { m_GR = value; }
        }

        public uint[] GB
        {
            get { return m_GB; }
            set { m_GB = value; }
        }

        public uint[] B
        {
            get { return m_B; }
            set { m_B = value; }
        }









        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
