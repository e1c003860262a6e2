/*
 * Shows one or more Parameter objects as rows of a WPF ListView whose GridView columns are built
 * at run time alongside the columns of a shared HeaderDataGridTable. Every change of Parameter,
 * Parameters, TuningLevelFilter or ShowLoadedOnly runs SetupGrid and then Add: SetupGrid rebuilds
 * the columns and Add fills rows by position, so the order of cells in each row has to match the
 * column order. Nothing is built until UserControl_Loaded fetches the data set; until then the
 * parameters are only stored and are replayed once it loads. The insert and remove buttons change
 * the displayed array, rebuild the grid and raise ChildCountChanged, while other buttons raise
 * ButtonClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace RalnoZa
{    
    public partial class ParameterDataGrid : UserControl, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// The parameters being shown, kept even before the data set exists so that Loaded can
        /// display them later.
        /// </summary>
        private List<Parameter> m_parameters;
        /// <summary>
        /// Stays null until UserControl_Loaded sets it, and every rebuild path checks for null
        /// first, so nothing touches the table before load.
        /// </summary>
        private ParameterDataSet m_dataSet;
        /// <summary>
        /// Backing field for TuningLevelFilter; AddDataGridRow shows a row only when this value is
        /// at least the parameter's HighestLevel.
        /// </summary>
        private ParameterData.TuningLevel m_tuningLevelFilter;
        /// <summary>
        /// Backing field for ShowLoadedOnly; when true, AddDataGridRow hides parameters whose
        /// Loaded state is NotLoaded.
        /// </summary>
        private bool m_showLoadedOnly;

        public ParameterDataGrid()
        {
            InitializeComponent();

            m_dataSet = null;
            m_parameters = new List<Parameter>();

            ShowTuningLevel = true;

            m_tuningLevelFilter = ParameterData.TuningLevel.NeverTune;
            m_showLoadedOnly = false;
        }

        #region Properties
        [Category("Common")]
        [DefaultValue(true)]
        public bool ShowTuningLevel { get; set; }

        [Category("Common")]
        [DefaultValue(ParameterData.TuningLevel.NeverTune)]
        public ParameterData.TuningLevel TuningLevelFilter
        {
            get { return m_tuningLevelFilter; }

            // The new filter applies at once only if something is shown and the control has
            // loaded; otherwise it is just stored and takes effect on the next rebuild.
            set 
            {
                m_tuningLevelFilter = value;

                if (m_parameters.Count > 0 && m_dataSet != null)
                {
                    // The list is copied before the rebuild, so both SetupGrid and Add work from
                    // the same snapshot.
                    Parameter[] parameters = m_parameters.ToArray();
                    SetupGrid(parameters);
                    Add(parameters);
                }
            }
        }

        [Category("Common")]
        [DefaultValue(false)]
        public bool ShowLoadedOnly
        {
            get { return m_showLoadedOnly; }
            set 
            { 
                m_showLoadedOnly = value;

                if (m_parameters.Count > 0 && m_dataSet != null)
                {
                    Parameter[] parameters = m_parameters.ToArray();
                    SetupGrid(parameters);
                    Add(parameters);
                }
            }
        }

        public Parameter Parameter
        {
            get 
            {
                // With several parameters set, only the first is returned, and null is returned
                // when none are set.
                return (m_parameters.Count == 0) ? null : m_parameters[0]; 
            }

            set
            {
                if (value != null)
                {
                    // Wrapping the value in a one-element array routes it through Parameters, so
                    // one path does the storing and the rebuilding.
                    Parameters = new Parameter[] { value };
                }
                else
                {
                    Parameters = null;
                }
            }
        }

        public Parameter[] Parameters
        {
            // Returns a new array each time, so changing the result leaves the stored list as it
            // is.
            get { return (m_parameters.ToArray()); }

            set
            {
                // A null value leaves the list empty, and SetupGrid and Add then treat null as
                // "show nothing", which clears every row and column.
                m_parameters.Clear();

                if (value != null)
                {
                    m_parameters.AddRange(value);
                }

                if (m_dataSet != null)
                {
                    SetupGrid(value);
                    Add(value);
                }
            }
        }

        [Browsable(true)]
        public string ToolTip
        {
            get
            {
                string value = null;

                if (base.ToolTip is string)
                {
                    value = (string)base.ToolTip;
                }
                else if (base.ToolTip is TextBlock)
                {
                    value = ((TextBlock)base.ToolTip).Text;
                }

                return (value);
            }
            // The setter always wraps the text in a TextBlock set in Courier New, which is why the
            // getter also reads the text back out of a TextBlock.
            set
            {
                TextBlock tooltip = new TextBlock();
                tooltip.FontFamily = new FontFamily("Courier New");
                tooltip.Text = value;
                base.ToolTip = tooltip;
            }
        }

        [Browsable(true)]
        public event ParameterEventHandler ButtonClicked;

        [Browsable(true)]
        public event ParameterEventHandler ChildCountChanged;
        #endregion

        /// <summary>
        /// Registered under the name "Parameter"; a change arrives through Modified, which assigns
        /// the new value to the CLR Parameter property and so rebuilds the grid.
        /// </summary>
        public static readonly DependencyProperty HeaderObjectProperty = DependencyProperty.Register("Parameter", typeof(Parameter), typeof(ParameterDataGrid), new PropertyMetadata(null, new PropertyChangedCallback(Modified)));

        public delegate void ParameterEventHandler(object sender, Parameter parameter);

        /// <summary>
        /// Data columns bind text through DisplayMemberBinding, Object columns present a Parameter
        /// through HeaderValueTemplateSelector, and Add and Remove columns show insert and remove
        /// buttons through their own selectors.
        /// </summary>
        private enum ColumnType
        {
            Data,
            Object,
            Add,
            Remove
        }
        /// <summary>
        /// Any new value that is not a Parameter, or is null, clears the grid, because the as-cast
        /// turns it into null.
        /// </summary>
        static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ParameterDataGrid editor = d as ParameterDataGrid;

            if (editor != null)
            {
                editor.Parameter = e.NewValue as Parameter;
            }
        }

        /// <summary>
        /// Clears the table's rows and columns as well as the view's columns before adding new
        /// ones, so no cells from the previous layout remain to be matched by position.
        /// </summary>
        private void SetupGrid(Parameter[] parameters)
        {
            GridView view = listView.View as GridView;

            m_dataSet.HeaderDataGridTable.Rows.Clear();
            m_dataSet.HeaderDataGridTable.Columns.Clear();
            view.Columns.Clear();

            if (parameters != null)
            {
                foreach (Parameter parameter in parameters)
                {
                    // A single two-dimensional parameter gets a "Structure" column for the row
                    // index followed by one Object column per inner element, numbered 0, 1, 2 and
                    // so on.
                    if (parameters.Length == 1 && parameter.IsTwoDimensional)
                    {
                        AddColumn("Structure", parameter.DisplayName, DataGridLengthUnitType.Auto, ColumnType.Data);

                        // The column count is read from the first inner row, parameter[0][0][0],
                        // the array inside the element's single-member structure. Rows with more
                        // elements than this get no extra columns.
                        for (int i = 0; i < parameter[0][0][0].Count; i++)
                        {
                            AddColumn(i.ToString(), i.ToString(), DataGridLengthUnitType.Auto, ColumnType.Object);
                        }
                    }
                    else
                    {
                        // The Add column exists only for a single array that can still grow, as
                        // only its element rows carry the leading cell. Because it comes first,
                        // every later column shifts one place to the right.
                        if (parameters.Length == 1 && parameter != null && parameter.IsArray && parameter.Count < parameter.MaxCount)
                        {
                            AddColumn("Add", "", DataGridLengthUnitType.Auto, ColumnType.Add);
                        }

                        // AddColumn skips names that already exist, so with several parameters
                        // these columns are created only once.
                        AddColumn("Name", "Name", DataGridLengthUnitType.Auto, ColumnType.Data);
                        AddColumn("Type", "Type", DataGridLengthUnitType.Auto, ColumnType.Data);
                        AddColumn("Value", "Value", DataGridLengthUnitType.Auto, ColumnType.Object);

                        if (ShowTuningLevel)
                        {
                            AddColumn("TuningLevel", "Tuning Level", DataGridLengthUnitType.Auto, ColumnType.Data);
                        }

                        // With several parameters, the Remove column appears if any one of them is
                        // an array above its MinCount, and rows without a trailing cell leave it
                        // empty.
                        if (parameter != null && parameter.IsArray && parameter.Count > parameter.MinCount)
                        {
                            AddColumn("Remove", "", DataGridLengthUnitType.Auto, ColumnType.Remove);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The name is used both as the DataTable column and as the binding path, while the second
        /// argument becomes the header text, shown in upper case.
        /// </summary>
        private void AddColumn(string name, string parameter, DataGridLengthUnitType type, ColumnType columnType)
        {
            // The duplicate check looks only at the table, so it relies on each added column also
            // having a table column of the same name.
            if (m_dataSet.HeaderDataGridTable.Columns.IndexOf(name) < 0)
            {
                GridViewColumn column = null;

                if (columnType == ColumnType.Object || columnType == ColumnType.Remove || columnType == ColumnType.Add)
                {
                    column = new GridViewColumn();

                    switch(columnType)
                    {
                        case ColumnType.Add:
                            {
                                column.CellTemplateSelector = new AddTemplateSelector();
                            }
                            break;

                        case ColumnType.Remove:
                            {
                                column.CellTemplateSelector = new RemoveTemplateSelector();
                            }
                            break;

                        default:
                            {
                                // The cell presents the Parameter of its own column, so every cell
                                // of a two-dimensional table gets the editor of its own element.
                                FrameworkElementFactory cell = new FrameworkElementFactory(typeof(ContentPresenter));
                                cell.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding(name));
                                cell.SetValue(ContentPresenter.ContentTemplateSelectorProperty, new HeaderValueTemplateSelector());
                                column.CellTemplate = new DataTemplate { VisualTree = cell };
                            }
                            break;
                    }

                    // Button and editor cells hold objects such as AddRemoveData or Parameter, so
                    // these table columns are typed object, and text columns are typed string.
                    m_dataSet.HeaderDataGridTable.Columns.Add(name, typeof(object));
                }
                else
                {
                    column = new GridViewColumn();

                    column.DisplayMemberBinding = new System.Windows.Data.Binding(name);

                    // A name that contains a dot gets a view column but no table column.
                    if (name.IndexOf('.') < 0)
                    {
                        m_dataSet.HeaderDataGridTable.Columns.Add(name, typeof(string));
                    }
                }

                column.Header = parameter.ToUpper();

                GridView view = listView.View as GridView;
                view.Columns.Add(column);
            }
        }

        /// <summary>
        /// Holds the view index of the Name column that is auto-sized at the end. It is 0 unless
        /// the Add column comes first, and for a two-dimensional table it is the Structure column.
        /// </summary>
        private void Add(Parameter[] parameters)
        {
            int column = 0;

            if (parameters != null)
            {
                foreach (Parameter parameter in parameters)
                {
                    // Each element of the outer array becomes one row, built from the inner array
                    // found at item[0][0], the same path SetupGrid uses to count the columns.
                    if (parameters.Length == 1 && parameter.IsTwoDimensional)
                    {
                        foreach (Parameter item in parameter)
                        {
                            AddDimension2Row(item[0][0]);
                        }                        
                    }
                    else if (parameters.Length == 1 && (parameter.IsArray || parameter.Type == ParameterData.ObjectType.Structure))
                    {
                        foreach (Parameter item in parameter)
                        {
                            AddDataGridRow(item,true);
                        }

                        // An array that can still grow gets a placeholder row at the end whose
                        // insert button appends a new element.
                        if (parameter.Count < parameter.MaxCount)
                        {
                            ParameterDataSet.HeaderDataGridTableRow row = m_dataSet.HeaderDataGridTable.NewHeaderDataGridTableRow();
                            // The index equals Count, one past the last element. For example, with
                            // 3 elements and a MaxCount of 5 the index is 3, so InsertButton_Click
                            // takes its Count++ branch.
                            AddRemoveData addRemoveData = new AddRemoveData(parameter, parameter.Count);

                            // When a Remove column exists, the placeholder fills Value and
                            // TuningLevel with null, so RemoveTemplateSelector finds no Parameter
                            // and shows no remove button on this row.
                            if (parameter.Count > parameter.MinCount)
                            {
                                row.ItemArray = new object[] { addRemoveData, "", "", null, null };
                            }
                            else
                            {
                                row.ItemArray = new object[] { addRemoveData, "", "" };
                            }

                            m_dataSet.HeaderDataGridTable.AddHeaderDataGridTableRow(row);
                            // A placeholder row means the Add column was created at index 0, so
                            // the Name column is at index 1.
                            column = 1;
                        }
                    }
                    else
                    {
                        AddDataGridRow(parameter,false);
                    }
                }
            }

            ResizeNameColumn(column);
        }

        private void ResizeNameColumn(int column)
        {
            if (column >= 0 && column < (listView.View as GridView).Columns.Count)
            {
                // Runs synchronously on the UI thread, because FormattedText and the column width
                // need the dispatcher that owns the ListView.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Typeface typeface = new Typeface(listView.FontFamily,
                        listView.FontStyle,
                        listView.FontWeight,
                        listView.FontStretch);

                    double width = 0;

                    foreach (ParameterDataSet.HeaderDataGridTableRow row in m_dataSet.HeaderDataGridTable)
                    {
                        // Measures each row's text in this column using the ListView's own font,
                        // keeping the widest. For example, a widest text of 84 pixels gives a
                        // column width of 100.
                        FormattedText text = new FormattedText(row[column].ToString(), CultureInfo.CurrentCulture,
                                                FlowDirection.LeftToRight, typeface, listView.FontSize, listView.Foreground);

                        if (width < text.Width)
                        {
                            width = text.Width;
                        }
                    }

                    (listView.View as GridView).Columns[column].Width = width + 16;
                });
            }
        }

        /// <summary>
        /// The first cell is the index of the outer element, taken two parents up from the inner
        /// array, and the inner array's children fill the numbered columns in order.
        /// </summary>
        private void AddDimension2Row(Parameter param)
        {
            List<object> array  = new List<object>();
            ParameterDataSet.HeaderDataGridTableRow row = m_dataSet.HeaderDataGridTable.NewHeaderDataGridTableRow();

            array.Add(param.Parent.Parent.Index.ToString());

            foreach (Parameter child in param)
            {
                array.Add(child);
            }

            row.ItemArray = array.ToArray();
            m_dataSet.HeaderDataGridTable.AddHeaderDataGridTableRow(row);
        }

        /// <summary>
        /// The child flag is true only for members listed under an array or structure, and only
        /// those can carry the leading and trailing AddRemoveData cells.
        /// </summary>
        private void AddDataGridRow(Parameter param,bool child)
        {
            if (TuningLevelFilter >= param.HighestLevel) 
            {
                if (ShowLoadedOnly == false || param.Loaded != ParameterData.LoadedState.NotLoaded)
                {

                    ParameterDataSet.HeaderDataGridTableRow row = m_dataSet.HeaderDataGridTable.NewHeaderDataGridTableRow();
                    List<object> cells = new List<object>();

                    // This uses the same test as SetupGrid, whether the parent can still grow, so
                    // the leading cell exists exactly when the Add column does and later cells
                    // stay aligned.
                    if (child && param.IsArrayElement)
                    {
                        if (param.Parent.Count < param.Parent.MaxCount)
                        {
                            cells.Add(new AddRemoveData(param.Parent, param.Index));
                        }
                    }

                    // For an array below MaxCount and above MinCount with tuning levels shown, a
                    // row is AddRemoveData, name, type text, the Parameter itself, level text and
                    // AddRemoveData, matching the six columns.
                    cells.Add(param.DisplayName);
                    cells.Add(param.Type.ToString());
                    cells.Add(param);

                    if (ShowTuningLevel)
                    {
                        // Any level not listed in the switch shows as "Never Tune".
                        string level = "Never Tune";

                        switch (param.Level)
                        {
                            case ParameterData.TuningLevel.MustTune: level = "Must Tune"; break;
                            case ParameterData.TuningLevel.OftenTune: level = "Often Tune"; break;
                            case ParameterData.TuningLevel.RarelyTune: level = "Rarely Tune"; break;
                            case ParameterData.TuningLevel.NeverTune: level = "Never Tune"; break;
                        }

                        cells.Add(level);
                    }

                    // The trailing cell for the remove button is added only when the parent is
                    // above MinCount, the same condition SetupGrid uses to create the Remove
                    // column.
                    if (child && param.IsArrayElement)
                    {
                        if (param.Parent.Count > param.Parent.MinCount)
                        {
                            cells.Add(new AddRemoveData(param.Parent, param.Index));
                        }
                    }

                    // ItemArray fills the columns by position, so the cells must stay in the order
                    // in which SetupGrid created the columns.
                    row.ItemArray = cells.ToArray();

                    m_dataSet.HeaderDataGridTable.AddHeaderDataGridTableRow(row);
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // In design mode nothing is loaded, so the designer shows an empty grid instead of
                // looking up the resource.
                ParameterDataSet dataset = (ParameterDataSet)this.FindResource("dataSet");
                m_dataSet = dataset;

                ((CollectionViewSource)this.Resources["headerDataGridTableViewSource"]).Source = m_dataSet.HeaderDataGridTable;

                // Reassigning the stored parameters now that m_dataSet is set performs the build
                // that earlier setters had to skip.
                if (m_parameters.Count > 0)
                {
                    Parameters = m_parameters.ToArray();
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag supplies the Parameter sent with the event, and the event is raised
            // only when someone is subscribed.
            if (ButtonClicked != null)
            {
                Parameter param = (e.Source as Button).Tag as Parameter;
                ButtonClicked(this, param);
            }
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            AddRemoveData addRemoveData = (e.Source as Button).Tag as AddRemoveData;
            addRemoveData.Parameter.RemoveAt(addRemoveData.Index);
            // Reassigning the array rebuilds the whole grid, so the Count, MinCount and MaxCount
            // checks for every row and column are worked out again.
            this.Parameter = addRemoveData.Parameter;

            if (ChildCountChanged != null)
            {
                ChildCountChanged(this, this.Parameter);
            }
        }

        private void InsertButton_Click(object sender, RoutedEventArgs e)
        {
            AddRemoveData addRemoveData = (e.Source as Button).Tag as AddRemoveData;

            // An element row carries its own index, which is passed to Insert, while the
            // placeholder's index equals Count, so that case grows the array through Count
            // instead.
            if (addRemoveData.Index < addRemoveData.Parameter.Count)
            {
                addRemoveData.Parameter.Insert(addRemoveData.Index);
            }
            else
            {
                addRemoveData.Parameter.Count++;
            }

            this.Parameter = addRemoveData.Parameter;

            if (ChildCountChanged != null)
            {
                ChildCountChanged(this, this.Parameter);
            }
        }

        /// <summary>
        /// When virtualization cleans up a ListViewItem, its ItemsSource value is invalidated.
        /// </summary>
        private void listView_CleanUpVirtualizedItem(object sender, CleanUpVirtualizedItemEventArgs e)
        {
            var ctrl = e.UIElement as ListViewItem;

            if (ctrl != null)
            {
                ctrl.InvalidateProperty(ItemsControl.ItemsSourceProperty);
            }
        }
    }

    /// <summary>
    /// Pairs an array Parameter with an element position, and is stored in the Add and Remove cells
    /// and read back from a button's Tag.
    /// </summary>
    public class AddRemoveData
    {
        public AddRemoveData(Parameter parameter, int index)
        {
            Parameter = parameter;
            Index = index;
        }

        public Parameter Parameter { get; set; }
        public int Index { get; set; }
    }

    public class AddTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The Add column is always the first column, so cell 0 is checked for an AddRemoveData
            // that has an array. Otherwise the empty template is kept.
            ParameterDataSet.HeaderDataGridTableRow row = (item as DataRowView).Row as ParameterDataSet.HeaderDataGridTableRow;

            FrameworkElement element = container as FrameworkElement;

            DataTemplate template = element.FindResource("EmptyTemplate") as DataTemplate;

            if (row != null)
            {
                AddRemoveData data = row[0] as AddRemoveData;

                if (data != null && data.Parameter != null)
                {
                    template = element.FindResource("InsertTemplate") as DataTemplate;
                }
            }

            return (template);
        }
    }

    public class RemoveTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A "-" button needs an AddRemoveData in the Remove cell and a Parameter in the Value
            // cell. The placeholder row has null there and gets no button.
            ParameterDataSet.HeaderDataGridTableRow row = (item as DataRowView).Row as ParameterDataSet.HeaderDataGridTableRow;

            FrameworkElement element = container as FrameworkElement;

            DataTemplate template = element.FindResource("EmptyTemplate") as DataTemplate;

            if (row != null)
            {
                AddRemoveData data = row["Remove"] as AddRemoveData;
                Parameter parameter = row["Value"] as Parameter;

                if (data != null && parameter != null)
                {
                    template = element.FindResource("RemoveTemplate") as DataTemplate;
                }
            }

            return (template);
        }
    }

    public class HeaderValueTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Picks the editor for one cell from the Parameter that the cell presents.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The base result is returned unchanged only when the container is not a
            // FrameworkElement. Otherwise the empty template is the starting choice.
            DataTemplate template = base.SelectTemplate(item, container);

            FrameworkElement element = container as FrameworkElement;

            Object parent = (container as ContentPresenter).Parent;

            if (element != null)
            {
                // Default to blank 
                template = element.FindResource("EmptyTemplate") as DataTemplate;

                Parameter param = item as Parameter;

                if (param != null)
                {
                    // Arrays and structures are tested first, so they get a button even if their
                    // type also matches a later test. A type matching none of the tests, or a null
                    // cell such as the placeholder's Value, stays blank.
                    if (param.IsArray || param.Type == ParameterData.ObjectType.Structure)
                    {
                        template = element.FindResource("ButtonTemplate") as DataTemplate;
                    }
                    else if (param.Type == ParameterData.ObjectType.Enum)
                    {
                        template = element.FindResource("EnumTemplate") as DataTemplate;
                    }
                    else if (param.Type == ParameterData.ObjectType.String)
                    {
                        template = element.FindResource("StringTemplate") as DataTemplate;
                    }
                    else if (param.Type == ParameterData.ObjectType.Boolean)
                    {
                        template = element.FindResource("BooleanTemplate") as DataTemplate;
                    }
                    else if (param.IsNumeric)
                    {
                        template = element.FindResource("NumericTemplateNoSpinnerOrSlider") as DataTemplate;
                    }
                }
            }
            return (template);
        }
    }
}
