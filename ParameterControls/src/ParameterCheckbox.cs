using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
  /// <summary>
  /// A check box bound to a Boolean parameter: checking or unchecking it writes true or false into
  /// the parameter, and a change of the parameter's value sets the check mark.
  /// </summary>
  public class ParameterCheckbox : CheckBox
  {
    /// <summary>
    /// Registered under the name "Parameter", so a binding reaches the setter through Modified.
    /// </summary>
    public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter",
                                      typeof(Parameter),
                                      typeof(ParameterCheckbox),
                                      new PropertyMetadata(null, Modified));

    #region Constructors/Destructors

    public ParameterCheckbox()
    {
      m_ignoreChanges = false;
      Parameter = null; //default to NULL
    }
    #endregion

    #region Properties
    public Parameter Parameter
    {
      get { return m_parameter; }
      // The check mark takes the parameter's value without writing it back. With ShowName set the
      // content is the parameter's display name. The box is disabled while the parameter is
      // read-only; a null parameter leaves the check mark and content as they are.
      set
      {
        if (null != m_parameter)
        {
          m_parameter.ValueChanged -= new Parameter.ParameterEventHandler(Parameter_ValueChanged);
        }
        m_parameter = null;
        if (null != value)
        {
          m_ignoreChanges = true;
          IsChecked = Utilities.ConvertToBool(value.Value);
          m_ignoreChanges = false;
          if (ShowName)
          {
            Content = value.DisplayName;
          }
          ToolTip = value.TooltipText;
          m_parameter = value;
          m_parameter.ValueChanged += new Parameter.ParameterEventHandler(Parameter_ValueChanged);
          IsEnabled = !m_parameter.IsReadOnly;
        }
      }
    }

    /// <summary>
    /// Shows the parameter's display name as the content.
    /// </summary>
    public bool ShowName
    {
      get { return m_showName; }
      set
      {
        m_showName = value;
        if (m_showName && null != m_parameter)
        {
          Content = m_parameter.DisplayName;
        }
      }
    }
    #endregion

    #region Internal Methods
    protected override void OnChecked(RoutedEventArgs e)
    {
      UpdateParameter();
      base.OnChecked(e);
    }

    protected override void OnUnchecked(RoutedEventArgs e)
    {
      UpdateParameter();
      base.OnUnchecked(e);
    }

    private void UpdateParameter()
    {
      if (!m_ignoreChanges && null != m_parameter)
      {
        m_ignoreChanges = true;
        m_parameter.Value = (IsChecked == true);
        m_ignoreChanges = false;
      }
    }
    #endregion

    #region EventHandlers
    /// <summary>
    /// Can be raised on another thread, so the check mark is updated through the dispatcher.
    /// </summary>
    private void Parameter_ValueChanged(object sender, Parameter parameter)
    {
      if (!m_ignoreChanges)
      {
        Application.Current.Dispatcher.Invoke(new System.Action(() =>
        {
          if (null != m_parameter)
          {
            m_ignoreChanges = true;
            IsChecked = Utilities.ConvertToBool(m_parameter.Value);
            m_ignoreChanges = false;
          }
        }));
      }
    }
    #endregion

    #region Private Methods
    private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var item = d as ParameterCheckbox;
      if (null != item)
      {
        item.Parameter = e.NewValue as Parameter;
      }
    }
    #endregion

    #region Private Fields

    private bool m_ignoreChanges;
    private bool m_showName;
    private Parameter m_parameter;
    #endregion
  }
}
