/*
 * Wraps either a PointData or a GainData vertex for the editor. It keeps Display and Description
 * in step with whichever one is set, and raises a change notification for Display so bound views
 * refresh. Point data wins when both are present.
 */
using System;
using System.ComponentModel;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// This class contains added information about the format of data in PointConfigData
    /// </summary>
    public class PointConfigDataEditorVertices : INotifyPropertyChanged
    {
        PointData m_PointData;
        GainData m_GainData;
        string m_Display;
        /// <summary>
        /// Set by UpdateProperties but raises no change notification.
        /// </summary>
        public string Description { get; set; }

        public PointData PointData
        {
            get { return m_PointData; }
            private set { m_PointData = value; UpdateProperties(); }
        }

        public GainData GainData
        {
            get { return m_GainData; }
            private set { m_GainData = value; UpdateProperties(); }
        }

        public string Display 
        { 
            get 
            { 
                return m_Display;
            }
            set
            {
                m_Display = value;
                OnPropertyChanged("Display");
            } 
        }

        #region INotifyPropertyChanged related code
        // INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Setting the property already refreshes Display and Description. Passing null while no
        /// GainData is held makes UpdateProperties throw.
        /// </summary>
        public void SetPointData(PointData pointData)
        {
            this.PointData = pointData;
            UpdateProperties();
        }

        public void SetGainData(GainData gainData)
        {
            this.GainData = gainData;
            UpdateProperties();
        }

        /// <summary>
        /// If both are set, Display and Description come from PointData. With neither set this
        /// throws, so the first Set call must pass a non-null value.
        /// </summary>
        void UpdateProperties()
        {
            if (this.PointData != null)
            {
                Display = this.PointData.ToString();
                Description = this.PointData.Description;
            }
            else if (this.GainData != null)
            {
                Display = this.GainData.ToString();
                Description = this.GainData.Description;
            }
            else
                throw new Exception("Unable to handle new vertex type");
        }
        #endregion

        /// <summary>
        /// False when the two wrappers hold different kinds or neither holds data. Points are
        /// compared by RG and BG and gains by Gain, each passing 4 to the underlying IsEqualTo.
        /// </summary>
        public bool IsEqualTo(PointConfigDataEditorVertices rhs)
        {
            bool bEqual = false;

            if (this.PointData != null && rhs.PointData != null)
            {
                if (this.PointData.Point.IsEqualTo(rhs.PointData.Point.RG, rhs.PointData.Point.BG, 4))
                    bEqual = true;
            }
            else if (this.GainData != null && rhs.GainData != null)
            {
                if (this.GainData.Gain.IsEqualTo(rhs.GainData.Gain, 4))
                    bEqual = true;
            }
            
            return bEqual;
        }
    }
}
