/*
 * Builds a two-column editor, with a label and a slider per parameter, from the region or reserve
 * parameter group of the ISP model, and filters it by search text. InitVMData finds the group's
 * XmlWrapperData properties by reflection and adds one grid row per accepted parameter. It stores
 * that parameter in m_nodesList at the same index as the row. Search depends on that alignment to
 * hide rows. Subclasses can narrow the parameters shown by overriding IsValid.
 */
using DataModel.Xml;
using DataViewModel.Controls.Sliders;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace DataViewModel.Modules
{
    public class RegionReservedParamsBaseVM : PassesVM
    {
        #region Fields
        /// <summary>
        /// Set once in the constructor; selects the region groups (true) or the reserve groups
        /// (false).
        /// </summary>
        private readonly bool m_isRegion;
        protected Grid m_grid;
        /// <summary>
        /// Index i matches grid row i of m_grid, because InitVMData adds a row only when it adds a
        /// node.
        /// </summary>
        protected readonly List<XmlWrapperData> m_nodesList = new List<XmlWrapperData>();
        protected readonly List<SliderControlBase> m_slidersList = new List<SliderControlBase>();
        #endregion

        public RegionReservedParamsBaseVM(ISPViewModel vm, bool isRegion) : base(vm, null)
        {
            m_isRegion = isRegion;
        }

        /// <summary>
        /// With passes, the list is indexed by the current pass, so CurrPass 1 gives Regions[1] or
        /// Reserves[1]; without passes, the single Region or Reserve group is used.
        /// </summary>
        protected XmlWrappersGroop GetXmlGroup()
        {
            return m_model.HasPasses ? (m_isRegion ? m_model.Regions[(int)CurrPass] : m_model.Reserves[(int)CurrPass]) : (m_isRegion ? m_model.Region : m_model.Reserve);
        }

        /// <summary>
        /// Filter hook: a parameter that returns false gets no row and no slider. By default every
        /// parameter is accepted.
        /// </summary>
        protected virtual bool IsValid(XmlWrapperData param)
        {
            return true;
        }

        /// <summary>
        /// Should be activitaded selectionOn SelectedPassChanged event, because of the order in the VmLoader, 
        /// Using params on this VM cannot be used in constructor of <see cref="RegionReservedParamsBaseVM"/> inheriting classes
        /// </summary>
        public virtual void InitVMData(StackPanel panel)
        {
            Dictionary<string, CheckBox> cbStatus = new Dictionary<string, CheckBox>() { };
            // The fixed en-US culture, with user overrides off, makes title casing of labels
            // independent of the machine's regional settings.
            var myCI = new CultureInfo("en-US", false);
            var info = myCI.TextInfo;

            // Each call builds a new grid with one column for labels and one for sliders, both
            // sized to content.
            m_grid = new Grid();
            panel.Children.Add(m_grid);
            m_grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            m_grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            // Old sliders are cleared before the lists are emptied, and the lists are rebuilt from
            // scratch, so repeated calls do not add duplicates.
            foreach (var slider in m_slidersList) { slider.Clear(); }
            m_slidersList.Clear();
            m_nodesList.Clear();

            XmlWrappersGroop wrappersGroup = GetXmlGroup();
            foreach (var prop in wrappersGroup.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                object param = prop.GetValue(wrappersGroup);

                XmlWrapperData paramm = param as XmlWrapperData;

                // Properties that are null, are not XmlWrapperData, or are rejected by IsValid are
                // skipped, so they take no row.
                if (paramm == null || !IsValid(paramm)) continue;

                m_nodesList.Add(paramm);

                // A name like black_level becomes the label "Black Level:".
                string text = paramm.Name.Replace("_", " ");
                Label label = new Label
                {
                    Content = $"{info.ToTitleCase(text)}:",
                    VerticalAlignment = VerticalAlignment.Center,
                    VerticalContentAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(5),
                };

                m_grid.RowDefinitions.Add(new RowDefinition
                {
                    Height = GridLength.Auto
                });

                Grid.SetColumn(label, 0);
                // Count - 1 is the row just added, so the label and the slider share the
                // parameter's row.
                Grid.SetRow(label, m_grid.RowDefinitions.Count - 1);
                m_grid.Children.Add(label);
                XmlWrapperSingle single = param as XmlWrapperSingle;
                XmlWrapperArr arr = param as XmlWrapperArr;
                SliderControlBase slider;
                // Any parameter that is not an XmlWrapperSingle gets the array slider, with the
                // parameter cast to XmlWrapperArr.
                if (single == null)
                {
                    slider = new SliderControlArr()
                    {
                        XmlData = arr,
                        Height = 26,
                    };
                }
                else
                {
                    slider = new SliderControlSingle()
                    {
                        XmlData = single,
                        Height = 26,
                    };
                }

                m_slidersList.Add(slider);
                Grid.SetColumn(slider, 1);
                Grid.SetRow(slider, m_grid.RowDefinitions.Count - 1);
                m_grid.Children.Add(slider);
            }
        }

        /// <summary>
        /// Needs InitVMData to have run first, since it reads m_grid's rows.
        /// </summary>
        public void Search(string text)
        {
            // The text is lowercased and split on spaces, with empty pieces dropped. A row stays
            // visible only if its lowercased name contains every term. For example, "gain red"
            // matches red_gain_x. Empty text gives no terms and shows all rows.
            string[] search = text.ToLower().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < m_nodesList.Count; i++)
            {
                var value = m_nodesList[i].Name.ToLower();
                bool valid = true;
                foreach (var s in search)
                {
                    if (!value.Contains(s))
                    {
                        valid = false;
                        break;
                    }
                }
                // The row is hidden by giving it zero height instead of removing it, so row
                // indexes stay aligned with m_nodesList for later searches.
                m_grid.RowDefinitions[i].Height = valid ? GridLength.Auto : new GridLength(0);
            }
        }
    }
}
