/*
 * Shows a Parameter's Text as label content with its tooltip text, and refreshes the content
 * whenever that parameter raises ValueChanged. The Parameter can be bound through the dependency
 * property, whose change callback forwards to the CLR Parameter property, or it can be set
 * directly. The setter moves the ValueChanged subscription from the old parameter to the new one.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;

namespace RalnoZa
{
  public class ParameterLabel : Label
  {
    /// <summary>
    /// Registered under the name "Parameter". Modified copies each new value into the CLR property,
    /// which keeps its own field and does not write back to this dependency property.
    /// </summary>
    public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter",
                                      typeof(Parameter),
                                      typeof(ParameterLabel),
                                      new PropertyMetadata(null, Modified));

    #region Constructors/Destructors

    public ParameterLabel()
    {
      m_ignoreChanges = false;
      // Runs the null branch of the setter, leaving empty content and tooltip.
      Parameter = null; //default to NULL
      Style = (Style)FindResource("QLabel");
      Foreground = (Brush)FindResource("Brush.Panel.Forground");
      Padding = new Thickness(0);
      Margin = new Thickness(0);
      VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
      VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
      HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
      HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
    }

    public ParameterLabel(Parameter parameter)
    {
      m_ignoreChanges = false;
      Parameter = parameter;
      Style = (Style)FindResource("QLabel");
      Foreground = (Brush)FindResource("Brush.Panel.Forground");
      Padding = new Thickness(0);
      Margin = new Thickness(0);
      VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
      VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
      HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
      HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
    }
    #endregion

    #region Properties
    public Parameter Parameter
    {
      get
      {
        return m_parameter;
      }
      set
      {
        // Unsubscribing before dropping the old parameter stops it from updating this label after
        // it is replaced.
        if (null != m_parameter)
        {
          m_parameter.ValueChanged -= new Parameter.ParameterEventHandler(Parameter_ValueChanged);
        }
        m_parameter = null;
        if (null != value)
        {
          ToolTip = value.TooltipText;
          Content = value.Text;
          m_parameter = value;
          m_parameter.ValueChanged += new Parameter.ParameterEventHandler(Parameter_ValueChanged);
        }
        else
        {
          Content = "";
          ToolTip = "";
        }
      }
    }

    [Browsable(true)]
    public new string ToolTip
    {
      get
      {
        string result = null;
        if (base.ToolTip is string)
        {
          result = (string)base.ToolTip;
        }
        else if (base.ToolTip is TextBlock)
        {
          result = ((TextBlock)base.ToolTip).Text;
        }
        return result;
      }
      set
      {
        Application.Current.Dispatcher.Invoke(new System.Action(() =>
        {
          TextBlock parameterLabel = new TextBlock();
          parameterLabel.FontFamily = new System.Windows.Media.FontFamily("Courier New");
          parameterLabel.Text = value;
          base.ToolTip = parameterLabel;
        }));
      }
    }

    #endregion

    #region EventHandlers
    private void Parameter_ValueChanged(object sender, Parameter parameter)
    {
      if (!m_ignoreChanges)
      {
        // Content is set through the dispatcher so the handler works whichever thread raises
        // ValueChanged.
        Application.Current.Dispatcher.Invoke(new System.Action(() =>
        {
          Content = m_parameter.Text;
        }));
      }
    }
    #endregion

    #region Private Methods
    private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var item = d as ParameterLabel;
      if (null != item)
      {
        item.Parameter = e.NewValue as Parameter;
      }
    }
    #endregion
    #region Private Fields

    private bool m_ignoreChanges;
    private Parameter m_parameter;
    #endregion
  }
}
