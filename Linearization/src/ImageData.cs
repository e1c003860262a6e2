/*
 * Holds one row of per-channel statistics (R, GR, GB, B, SD, an index and the source file path)
 * and raises PropertyChanged for each of them except FilePath, so bound views refresh when a value
 * is set. LinearizationRegionBase uses instances both as per-image entries and as the running
 * average of those entries.
 */
using System;
using System.ComponentModel;

namespace Linearization
{
    class ImageData : INotifyPropertyChanged
    {
        string m_Index;
        UInt32 m_R;
        UInt32 m_GR;
        UInt32 m_GB;
        UInt32 m_B;
        UInt32 m_SD;

        String m_FilePath;

        public ImageData()
        {
            Reset();
        }

        /// <summary>
        /// Zeroes every statistic and sets Index to "0" but leaves FilePath unchanged; the region
        /// base calls this to clear the average when no images remain.
        /// </summary>
        public void Reset()
        {
            Index = "0";
            R = 0;
            SD = 0;
            GR = 0;
            B = 0;
            GB = 0;
        }

        public UInt32 R
        {
            get { return m_R; }
            set
            { 
                m_R = value;
                OnPropertyChanged("R");
            }
        }

        public UInt32 GR
        {
            get { return m_GR; }
            set 
            { 
                m_GR = value;
                OnPropertyChanged("GR");
            }
        }

        public UInt32 GB
        {
            get { return m_GB; }
            set 
            { 
                m_GB = value;
                OnPropertyChanged("GB");
            }
        }

        public UInt32 B
        {
            get { return m_B; }
            set 
            { 
                m_B = value;
                OnPropertyChanged("B");
            }
        }

        public String FilePath
        {
            get { return m_FilePath; }
            // Setting FilePath raises no change notification, unlike every other property here.
            set { m_FilePath = value; }
        }


        public UInt32 SD
        {
            get { return m_SD; }
            set 
            { 
                m_SD = value;
                OnPropertyChanged("SD");
            }
        }

        public String Index
        {
            get { return m_Index; }
            set
            {
                m_Index = value;
                OnPropertyChanged("Index");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached, because invoking a null delegate would
        /// throw.
        /// </summary>
        protected void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }


    }
}
