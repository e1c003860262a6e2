/*
 * Builds a two-column grid of labels and sliders, one row per data leaf under the XmlWrapper set
 * as BaseNode, and filters the rows with a search box. Init collects the leaves into m_nodesList
 * and keeps m_guiList keyed by each leaf's path. A row is reused when a new leaf has the same path
 * and kind. The whole grid is dropped only when the node's path changes, or, when its grandparent
 * has passes, the grandparent's path changes. The search handler uses the same path keys to show
 * or hide rows, and Ctrl+F anywhere in the host window focuses the search box.
 */
using DataModel.ISPCode;
using DataModel.Xml;
using DataViewModel.Controls.Sliders;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace DataViewModel.Controls
{
  /// <summary>
  /// Логика взаимодействия для ParametersViewer.xaml
  /// </summary>
  internal partial class ParametersViewer : UserControl
  {
    public static readonly DependencyProperty BaseNodeProperty
      = DependencyProperty.Register(nameof(BaseNode), typeof(XmlWrapper), typeof(ParametersViewer),
        new FrameworkPropertyMetadata(OnXmlGroopPropertyChanged));

    private static void OnXmlGroopPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
    {
      var obj = source as ParametersViewer;
      obj.Init(e.OldValue as XmlWrapper, e.NewValue as XmlWrapper);
    }

    public XmlWrapper BaseNode
    {
      get { return (XmlWrapper)this.GetValue(BaseNodeProperty); }
      set { this.SetValue(BaseNodeProperty, value); }
    }

    /// <summary>
    /// The node applied last, compared with the next one to decide whether the existing rows can be
    /// kept.
    /// </summary>
    private XmlWrapper m_xmlNode;
    private readonly List<XmlWrapperData> m_nodesList = new List<XmlWrapperData>();
    /// <summary>
    /// Maps each leaf path to its row's label and slider; search also uses it to find the row to
    /// hide.
    /// </summary>
    private readonly Dictionary<string, KeyValuePair<Label, SliderControlBase>> m_guiList = new Dictionary<string, KeyValuePair<Label, SliderControlBase>>();
    /// <summary>
    /// The window the key handler is attached to, kept so Unloaded detaches from that same window
    /// and a second Loaded does not attach twice.
    /// </summary>
    private Window m_keyWindow;

    public ParametersViewer()
    {
      this.InitializeComponent();
      // While loaded, this attaches a handler to the host window, including already-handled events,
      // so the viewer receives Ctrl key presses from anywhere in its window.
      Loaded += (s, e) => { if (m_keyWindow != null) return; m_keyWindow = Window.GetWindow(this); m_keyWindow?.AddHandler(Keyboard.KeyDownEvent, new KeyEventHandler(ViewKeyDown), true); };
      // Removal works with a new delegate instance because delegates with the same method and
      // target compare equal.
      Unloaded += (s, e) => { m_keyWindow?.RemoveHandler(Keyboard.KeyDownEvent, new KeyEventHandler(ViewKeyDown)); m_keyWindow = null; };
    }

    private void Init(XmlWrapper xmlGroopOld, XmlWrapper xmlGroopNew)
    {
      // Every existing slider gets Clear first; when the grid is kept, a row whose path is absent
      // from the new node stays in place, cleared.
      foreach (var chield in m_guiList.Values)
        chield.Value.Clear();
      m_nodesList.Clear();

      // When the grandparent has passes, rows are kept across nodes that share that grandparent's
      // path; otherwise only when the node's own path is unchanged.
      var isRoot = XmlISPRoot.HasPasses(xmlGroopNew?.Parent?.Parent);
      // A null new node always drops all rows.
      if (xmlGroopNew == null || (!isRoot && m_xmlNode?.GetPath() != xmlGroopNew?.GetPath()) ||
        (isRoot && m_xmlNode?.Parent?.Parent?.GetPath() != xmlGroopNew?.Parent?.Parent?.GetPath()))
      {
        m_guiList.Clear();
        this.NodesGrid.Children.Clear();
        this.NodesGrid.RowDefinitions.Clear();
      }

      m_xmlNode = xmlGroopNew;
      if (xmlGroopNew != null)
      {
        GetDataNodes(xmlGroopNew, m_nodesList);

        // A fixed en-US TextInfo keeps labels the same under any UI culture; for example,
        // "max_value" becomes "Max Value:".
        var infoProvider = new CultureInfo("en-US", false).TextInfo;
        foreach (var node in m_nodesList)
        {
          var path = node.GetPath();
          var dataSingle = node as XmlWrapperSingle;
          var dataArr = node as XmlWrapperArr;

          KeyValuePair<Label, SliderControlBase> chield;
          // A new row is built when the path is unknown or the existing slider's kind (single or
          // array) no longer matches the node's kind.
          if (!m_guiList.TryGetValue(path, out chield) || ((dataSingle != null) && !(chield.Value is SliderControlSingle)) ||
            ((dataArr != null) && !(chield.Value is SliderControlArr)))
          {
            var str = node.Name.Replace("_", " ");
            var label = new Label()
            {
              Content = infoProvider.ToTitleCase(str) + ":",
              VerticalAlignment = VerticalAlignment.Center,
              VerticalContentAlignment = VerticalAlignment.Center,
              Margin = new Thickness(5.0),
            };
            // Any node that is not XmlWrapperSingle gets an array slider; its XmlData is null if
            // the node is not XmlWrapperArr either.
            var slider = dataSingle == null ?
              (SliderControlBase)new SliderControlArr() { XmlData = dataArr, Height = 26.0 } :
              (SliderControlBase)new SliderControlSingle() { XmlData = dataSingle, Height = 26.0, };


            // Add throws on a duplicate path. A kind mismatch for a path already in the dictionary
            // first drops the old row here.
            if (m_guiList.Remove(path)) { NodesGrid.Children.Remove(chield.Key); NodesGrid.Children.Remove(chield.Value); }
            m_guiList.Add(path, new KeyValuePair<Label, SliderControlBase>(label, slider));

            Grid.SetColumn(label, 0);
            Grid.SetColumn(slider, 1);
            NodesGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            // The new row takes the last row definition, so new rows appear below existing ones in
            // m_nodesList order.
            Grid.SetRow(label, NodesGrid.RowDefinitions.Count - 1);
            Grid.SetRow(slider, NodesGrid.RowDefinitions.Count - 1);
            NodesGrid.Children.Add(label);
            NodesGrid.Children.Add(slider);
          }
          else
          {
            // The kind is unchanged, so only the data is swapped and the control keeps its place
            // in the grid.
            var sliderSingle = chield.Value as SliderControlSingle;
            var sliderArr = chield.Value as SliderControlArr;
            if (sliderSingle != null)
            {
              sliderSingle.XmlData = dataSingle;
            }
            else if (sliderArr != null)
            {
              sliderArr.XmlData = dataArr;
            }
          }
        }
      }
    }

    public bool IsRegion { get; internal set; }

    private void ViewKeyDown(object snder, KeyEventArgs e)
    {
      // Key states are read directly because e.Key alone does not show Ctrl; only Ctrl+F is acted
      // on, and the event is not marked handled.
      if ((Keyboard.IsKeyDown(Key.LeftCtrl) ||
        Keyboard.IsKeyDown(Key.RightCtrl)))
      {

        switch (e.Key)
        {
          case Key.F:
            // Sets logical focus within the box's focus scope and selects its text, so typing
            // replaces the previous query.
            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this.SearchTextBox), this.SearchTextBox);
            this.SearchTextBox.SelectAll();
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// A case-insensitive AND match: a row stays visible only if its node name contains every
    /// space-separated word. For example, "max temp" keeps "Max_Temp_Limit" and hides
    /// "Max_Pressure". Empty text gives no words, so every row shows.
    /// </summary>
    private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      string searchTex = SearchTextBox.Text;
      var keys = searchTex.ToLower().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
      for (int i = 0; i < m_nodesList.Count; i++)
      {
        var item = m_nodesList[i];
        var path = item.GetPath();
        var msg = item.Name.ToLower();
        var curVisibility = Visibility.Visible;

        foreach (var key in keys)
          if (!msg.Contains(key))
          {
            curVisibility = Visibility.Collapsed;
            break;
          }

        // Init adds a row for every node in m_nodesList, so the lookup by path finds an entry.
        m_guiList[path].Key.Visibility = curVisibility;
        m_guiList[path].Value.Visibility = curVisibility;
      }
    }

    /// <summary>
    /// Depth-first walk: a data node is taken as a leaf and its children are not visited. Other
    /// nodes recurse through GetChildren in order, and null adds nothing.
    /// </summary>
    private static void GetDataNodes(XmlWrapper xmlWrapper, List<XmlWrapperData> nodesList)
    {
      var nodeAsData = xmlWrapper as XmlWrapperData;
      if (nodeAsData != null)
      {
        nodesList.Add(nodeAsData);
      }
      else if (xmlWrapper != null)
      {
        foreach (var item in xmlWrapper.GetChildren())
        {
          GetDataNodes(item, nodesList);
        }
      }
    }
  }
}
