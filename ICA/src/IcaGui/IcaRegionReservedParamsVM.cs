/*
 * Builds the reserved-parameter editor as a two-column grid of labels and controls, with one row
 * per XML parameter. InitVMData discards the previous sliders and tracked nodes. It then walks the
 * public properties of the XML group by reflection, skipping anything that is not XML data as well
 * as the i2u grid geometry entry. Each kept parameter goes into m_nodesList and its control into
 * m_slidersList. The grid transform geometry gets a combo; other parameters get a single-value or
 * array slider.
 */
using DataViewModel.Controls;
using DataViewModel.Controls.Sliders;
using DataViewModel.Modules;
using System.Windows;

namespace IcaGui
{
  public class IcaRegionReservedParamsVM : RegionReservedParamsBaseVM
  {
    public IcaRegionReservedParamsVM(ICAMainVM vm, bool isRegion) : base(vm, isRegion)
    {
    }

    /// <summary>
    /// Calculate which sliders we want and add them to panel.
    /// </summary>
    public override void InitVMData(System.Windows.Controls.StackPanel panel)
    {
      System.Collections.Generic.Dictionary<string, System.Windows.Controls.CheckBox> checkBoxRef = new System.Collections.Generic.Dictionary<string, System.Windows.Controls.CheckBox>();
      // A fixed en-US TextInfo keeps label casing independent of the machine culture.
      System.Globalization.TextInfo myTI = new System.Globalization.CultureInfo("en-US", false)
        .TextInfo;
      m_grid = new System.Windows.Controls.Grid();
      panel.Children.Add(m_grid);
      m_grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition()
      {
        Width = System.Windows.GridLength.Auto
      });
      m_grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition()
      {
        Width = System.Windows.GridLength.Auto
      });

      foreach (SliderControlBase slider in m_slidersList)
      {
        // Old sliders are cleared before the list is emptied, because the rebuild creates new
        // controls for every parameter.
        slider.Clear();
      }
      m_slidersList.Clear();
      m_nodesList.Clear();
      DataModel.Xml.XmlWrappersGroop xmlGroup = GetXmlGroup();
      // Rows appear in the order that reflection returns the properties.
      foreach (System.Reflection.PropertyInfo prop in xmlGroup.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
      {
        DataModel.Xml.XmlWrapperData xmlData = prop.GetValue(xmlGroup) as DataModel.Xml.XmlWrapperData;
        if (xmlData == null || xmlData.Name == "ld_i2u_grid_geometry")
        {
          continue;
        }
        m_nodesList.Add(xmlData);
        string title = string.Format("{0}", xmlData.Name.Replace("_", " "));
        if (title.ToLower().StartsWith("opg ") || title.ToLower().StartsWith("ctc "))
        {
          title = title.Substring(4);
        }
        string checkBoxKey = title
          .Replace(" ", "")
          .ToLower();
        string uiName = xmlData.Name.Replace("_", " ");
        // Underscores become spaces and each word is capitalised, so ld_full_out_width reads "Ld
        // Full Out Width:".
        System.Windows.Controls.Label label = new System.Windows.Controls.Label()
        {
          Content = (object)(myTI.ToTitleCase(uiName) + ":"),
          VerticalAlignment = VerticalAlignment.Center,
          VerticalContentAlignment = VerticalAlignment.Center,
          Margin = new Thickness(5.0)
        };
        m_grid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()
        {
          Height = System.Windows.GridLength.Auto
        });
        System.Windows.Controls.Grid.SetColumn(label, 0);
        // The row just added is the last one, so Count - 1 places the label and its control on the
        // same new row.
        System.Windows.Controls.Grid.SetRow(label, m_grid.RowDefinitions.Count - 1);
        m_grid.Children.Add(label);
        // Enabled/disable certain parameters.
        SliderControlBase SliderControl;
        if (xmlData.Name == "ctc_grid_transform_geometry")
        {
          DataModel.Xml.XmlWrapperFix xmlWrapperFix = xmlData as DataModel.Xml.XmlWrapperFix;
          SliderControl = new SliderControlFixCombo()
          {
            XmlData = xmlWrapperFix,
            DescriptionMap = m_ctcGridTransformGeometry,
            Height = 26.0,
            Width = 120.0,
            HorizontalAlignment = HorizontalAlignment.Left
          };
        }
        else
        {
          DataModel.Xml.XmlWrapperSingle xmlWrapperSingle = xmlData as DataModel.Xml.XmlWrapperSingle;
          DataModel.Xml.XmlWrapperArr xmlWrapperArr = xmlData as DataModel.Xml.XmlWrapperArr;
          // Anything that is not a single value is treated as an array parameter, and boolean
          // singles get a wider 180 control.
          SliderControl = xmlWrapperSingle == null ? new SliderControlArr()
          {
            XmlData = xmlWrapperArr,
            Height = 26.0,
            Width = 120.0,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Left
          } : new SliderControlSingle()
          {
            XmlData = xmlWrapperSingle,
            Height = 26.0,
            Width = (xmlWrapperSingle.IsBool ? (double)180 : (double)120),
            HorizontalAlignment = HorizontalAlignment.Left
          };
        }
        // These size parameters are shown but read-only.
        if (xmlData.Name == "ld_full_out_width" || xmlData.Name == "ld_full_out_height" || xmlData.Name == "image_size_distorted_x" || xmlData.Name == "image_size_distorted_y")
        {
          SliderControl.IsEnabled = false;
        }
        m_slidersList.Add(SliderControl);
        System.Windows.Controls.Grid.SetColumn(SliderControl, 1);
        System.Windows.Controls.Grid.SetRow(SliderControl, m_grid.RowDefinitions.Count - 1);
        m_grid.Children.Add(SliderControl);
      }
    }

    /// <summary>
    /// Labels that the combo shows for the stored grid transform geometry values 0 and 1.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<long, string> m_ctcGridTransformGeometry = new System.Collections.Generic.Dictionary<long, string>()
    {
      {
        0L,
        "35x27"
      },
      {
        1L,
        "67x51"
      }
    };
  }
}
