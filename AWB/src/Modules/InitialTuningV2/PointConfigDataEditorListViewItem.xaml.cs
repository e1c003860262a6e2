/*
 * Backs one row of a point configuration list view. Bound dependency property values reach plain
 * fields through static change callbacks that call the CLR setters. Those setters recompute two
 * flags and raise INotifyPropertyChanged so the XAML can restyle the row. A change to DisplayText
 * refreshes both flags, while ShowInvalidEntries and SelectedPoint each refresh only their own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Markup.Primitives;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    /// <summary>
    /// Interaction logic for PointConfigDataEditorListViewItem.xaml
    /// </summary>
    public partial class PointConfigDataEditorListViewItem : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public PointConfigDataEditorListViewItem()
        {
            InitializeComponent();
        }


        #region Dependency property definition
        /// <summary>
        /// The getters below read the backing fields, not the dependency property, so a bound value
        /// reaches them only through the change callback, which runs only when the value differs
        /// from the registered default.
        /// </summary>
        public static readonly DependencyProperty MonospacedFontProperty = DependencyProperty.Register("MonospacedFont", typeof(bool), typeof(PointConfigDataEditorListViewItem), new PropertyMetadata(false, new PropertyChangedCallback(MonospacedFontModified)));
        public bool MonospacedFont
        {
            get 
            {
                return m_MonospacedFont;
            }
            set 
            {
                m_MonospacedFont = value;
                OnPropertyChanged("MonospacedFont");
            }
        }
        bool m_MonospacedFont;

        /// <summary>
        /// With the default null text both checks return false, so neither flag is raised.
        /// </summary>
        public static readonly DependencyProperty DisplayTextProperty = DependencyProperty.Register("DisplayText", typeof(string), typeof(PointConfigDataEditorListViewItem), new PropertyMetadata(null, new PropertyChangedCallback(DisplayTextModified)));
        public string DisplayText
        {
            get 
            {
                return m_DisplayText;
            }
            set 
            {
                // The text is stored first because both checks read DisplayText, and the two flag
                // notifications fire before DisplayText's own.
                m_DisplayText = value;
                UpdateIndexPointsValidity();
                CheckPointCommonality();
                OnPropertyChanged("DisplayText");
            }
        }
        string m_DisplayText;

        public bool IndexPointsInvalid
        {
            get 
            {
                return m_IndexPointsInvalid;
            }
            set 
            {
                m_IndexPointsInvalid = value;
                OnPropertyChanged("IndexPointsInvalid");
            }
        }
        bool m_IndexPointsInvalid;

        public bool IsItemSameAsSelectedPoint
        {
            get 
            {
                return m_IsItemSameAsSelectedPoint;
            }
            set 
            {
                m_IsItemSameAsSelectedPoint = value;
                OnPropertyChanged("IsItemSameAsSelectedPoint");
            }
        }
        bool m_IsItemSameAsSelectedPoint;

        public static readonly DependencyProperty ShowInvalidEntriesProperty = DependencyProperty.Register("ShowInvalidEntries", typeof(bool), typeof(PointConfigDataEditorListViewItem), new PropertyMetadata(false, new PropertyChangedCallback(ShowInvalidEntriesModified)));
        public bool ShowInvalidEntries
        {
            get 
            {
                return m_ShowInvalidEntries;
            }
            // Raises no notification for itself; only IndexPointsInvalid is recomputed and
            // notified, so toggling this shows or hides the marking for the current text.
            set 
            {
                m_ShowInvalidEntries = value;
                UpdateIndexPointsValidity();
            }
        }
        bool m_ShowInvalidEntries;

        public static readonly DependencyProperty SelectedPointProperty = DependencyProperty.Register("SelectedPoint", typeof(Point), typeof(PointConfigDataEditorListViewItem), new PropertyMetadata(new Point(-1, -1), new PropertyChangedCallback(SelectedPointModified)));
        public Point SelectedPoint
        {
            get 
            {
                return m_SelectedPoint;
            }
            set 
            {
                m_SelectedPoint = value;
                CheckPointCommonality();
            }
        }
        Point m_SelectedPoint;

        #endregion

        #region INotifyPropertyChanged related code
        // INotifyPropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(prop));
            }
        }
        #endregion //PropertyChanged related code

        #region Dependency property change handlers

        /// <summary>
        /// Each callback ignores objects of other types and passes the new value to the matching
        /// CLR setter, where the flags are recomputed.
        /// </summary>
        private static void MonospacedFontModified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PointConfigDataEditorListViewItem wrapper = d as PointConfigDataEditorListViewItem;
            if (wrapper != null) { wrapper.MonospacedFont = (bool)e.NewValue; }
        }

        private static void DisplayTextModified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PointConfigDataEditorListViewItem wrapper = d as PointConfigDataEditorListViewItem;
            if (wrapper != null) { wrapper.DisplayText = e.NewValue as string; }
        }

        private static void ShowInvalidEntriesModified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PointConfigDataEditorListViewItem wrapper = d as PointConfigDataEditorListViewItem;
            if (wrapper != null) { wrapper.ShowInvalidEntries = (bool)e.NewValue; }
        }

        private static void SelectedPointModified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PointConfigDataEditorListViewItem wrapper = d as PointConfigDataEditorListViewItem;
            // A value of another type becomes null through as, and the commonality check then
            // treats it as no match.
            if (wrapper != null) { wrapper.SelectedPoint = e.NewValue as Point; }
        }
        #endregion

        /// <summary>
        /// True when any comma separated field, once trimmed, is exactly "-1": "4, -1, 0.5" is
        /// invalid, while "4, -1.0, 0.5" and null text are not.
        /// </summary>
        bool AreIndexPointsInvalid()
        {
            bool bInvalid = false;

            if (DisplayText == null)
                return bInvalid;

            string[] split = DisplayText.Split(',');
            // Array.Find returns null when no element matches, so a non-null result means a "-1"
            // field exists.
            if (Array.Find(split, x => x.Trim() == "-1") != null)
            {
                bInvalid = true;
            }

            return bInvalid;
        }

        /// <summary>
        /// Takes the last two fields as RG and BG and compares them exactly with the selected
        /// point: "3, 0.5, 0.7" gives rg 0.5 and bg 0.7. Null text or a single field never matches.
        /// </summary>
        bool CheckCommonalityWithSelectedPoint()
        {
            bool bCommon = false;

            if (DisplayText == null)
                return bCommon;

            string[] strSplit = DisplayText.Split(',');
            if (strSplit.Length > 1)
            {
                // float.Parse throws if either of the last two fields is not a number.
                float rg = float.Parse(strSplit[strSplit.Length - 2].Trim());
                float bg = float.Parse(strSplit[strSplit.Length - 1].Trim());

                // If SelectedPoint is null, both lifted comparisons are false.
                if (rg == SelectedPoint?.RG && bg == SelectedPoint?.BG)
                {
                    bCommon = true;
                }
            }

            return bCommon;
        }

        void UpdateIndexPointsValidity()
        {
            // The "-1" scan runs only while invalid entries are shown; otherwise the flag is
            // cleared.
            IndexPointsInvalid = ( ShowInvalidEntries && AreIndexPointsInvalid() );
        }

        void CheckPointCommonality()
        {
            IsItemSameAsSelectedPoint = CheckCommonalityWithSelectedPoint();
        }
    }
}
