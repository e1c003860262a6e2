using RalnoZa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBBestShotMode.xaml
    /// </summary>
    public partial class AWBBestShotMode : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until the constructor receives a non-null parameter, in which case the slider and
        /// list stay unbound.
        /// </summary>
        private Parameter m_BestShotModeParameter = null;
        private List<BestShotModeItem> m_BestShotModes = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameter"></param>
        public AWBBestShotMode(Parameter parameter)
        {
            InitializeComponent();

            // Bindings in the XAML resolve against this control's own properties.
            DataContext = this;

            if (parameter != null)
            {
                m_BestShotModeParameter = parameter;

                // The slider is handed the "ConvSpeed" child directly rather than through a
                // binding.
                this.convSpeed.Parameter = m_BestShotModeParameter["ConvSpeed"];

                InitializeBestShotModes();

                // Set explicitly because InitializeBestShotModes fills the field without raising
                // PropertyChanged.
                this.listViewBestShotMode.ItemsSource = BestShotModes;
            }
        }

        /// <summary>
        /// All the scene mode supported for best shot mode
        /// </summary>
        public List<string> SceneModes
        {
            get
            {
                // A new list is built on every read, so repeated access in a loop allocates each
                // time. Its order fixes the order of the items shown.
                return new List<string>
                {
                    "Action",
                    "Portrait",
                    "Landscape",
                    "Night",
                    "Night Portrait",
                    "Theatre",
                    "Beach",
                    "Snow",
                    "Sunset",
                    "Steady Photo",
                    "Sports",
                    "Party",
                    "Candle",
                    "Barcode"
                };
            }
        }

        /// <summary>
        /// The list of best shot mode items.
        /// </summary>
        public List<BestShotModeItem> BestShotModes
        {
            get
            {
                return m_BestShotModes;
            }
            set
            {
                m_BestShotModes = value;
                OnPropertyChanged("BestShotModes");
            }
        }

        /// <summary>
        /// The handler of the <see cref="INotifyPropertyChanged.PropertyChanged"/> event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="prop">
        /// The name of the property whose value changed.
        /// </param>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Initialize the best shot mode parameter
        /// </summary>
        private void InitializeBestShotModes()
        {
            if (m_BestShotModeParameter != null)
            {
                m_BestShotModes = new List<BestShotModeItem>();

                // BestShotData must have at least one child per scene mode; extra children are
                // allowed, fewer throw.
                if (SceneModes.Count > m_BestShotModeParameter["BestShotData"].Children.Count())
                {
                    throw new Exception("Mismatch in the best shot mode definitions");
                }
                for (int i = 0; i < SceneModes.Count; i++)
                {
                    // Items carry only the scene-mode name; no BestShotData values are read here.
                    BestShotModeItem item = new BestShotModeItem();
                    item.Name = SceneModes[i];
                    m_BestShotModes.Add(item);
                }
            }
        }
    }
}
