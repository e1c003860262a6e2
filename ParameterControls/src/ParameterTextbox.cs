/*
 * Binds a text box two ways to a string-type Parameter: user edits write Parameter.Value, and the
 * parameter's ValueChanged writes its Text back into the box. m_ignoreChanges is raised while an
 * edit is pushed, so the echo is not written back. The Parameter setter also copies the tooltip,
 * length limit and read-only state. Text, ToolTip and IsEnabled are hidden with versions that set
 * the value through the dispatcher.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RalnoZa
{
  public class ParameterTextbox : TextBox
  {
    public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter",
                                      typeof(Parameter),
                                      typeof(ParameterTextbox),
                                      new PropertyMetadata(null, Modified));

    #region Constructors/Destructors

    public ParameterTextbox()
    {
      m_ignoreChanges = false;
      Parameter = null; //default to NULL
      Style = (Style)FindResource("QTextBox");
      Padding = new Thickness(0);
      Margin = new Thickness(0);
    }

    public ParameterTextbox(Parameter parameter)
    {
      m_ignoreChanges = false;
      Parameter = parameter;
      Style = (Style)FindResource("QTextBox");
      Padding = new Thickness(0);
      Margin = new Thickness(0);
    }
    #endregion

    #region Properties
    public Parameter Parameter
    {
      get { return m_parameter; }
      set 
      { 
        if (null != m_parameter)
        {
          m_parameter.ValueChanged -= new Parameter.ParameterEventHandler(Parameter_ValueChanged);
        }
        // m_parameter stays null while Text is assigned below, so the OnTextChanged this triggers
        // does not write the parameter's own text back into it.
        m_parameter = null; 
        if (null != value)
        {
          if (ParameterData.ObjectType.String == value.Type)
          {
            ToolTip = value.TooltipText;
            Text = value.Text;
            // A MaxLength of 0 or less means no limit. For example, 32 gives MaxLength 32, while 0
            // gives Int32.MaxValue.
            if (value.MaxLength > 0)
            {
              MaxLength = value.MaxLength;
            }
            else
            {
              MaxLength = Int32.MaxValue;
            }
            m_parameter = value;
            m_parameter.ValueChanged += new Parameter.ParameterEventHandler(Parameter_ValueChanged);
          }
          else
          {
            // Non-string parameters are rejected. When this throws, m_parameter is already null
            // and the old subscription has been removed.
            throw new ArgumentException("Header Object must be a String type");
          }
        }
        else
        {
          Text = "";
        }
        // Read-only follows the parameter, and is cleared when no parameter is set.
        IsReadOnly = (null != m_parameter) && m_parameter.IsReadOnly;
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

    [Browsable(true)]
    public new string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        Application.Current.Dispatcher.Invoke(new System.Action(() =>
        {
          base.Text = value;
        }));
      }
    }

    [Browsable(true)]
    public new bool IsEnabled
    {
      get
      {
        return base.IsEnabled;
      }
      set
      {
        Application.Current.Dispatcher.Invoke(new System.Action(() =>
        {
          base.IsEnabled = value;
        }));
      }
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// Writes every text change to the parameter, then lets the base raise TextChanged.
    /// </summary>
    protected override void OnTextChanged(TextChangedEventArgs e)
    {
      if (null != m_parameter)
      {
        // Guards the write so a ValueChanged raised during it does not reset Text mid-edit.
        m_ignoreChanges = true;
        m_parameter.Value = Text;
        m_ignoreChanges = false;
      }
      base.OnTextChanged(e);
    }
    #endregion

    #region EventHandlers
    private void Parameter_ValueChanged(object sender, Parameter parameter)
    {
      if (!m_ignoreChanges)
      {
        Text = m_parameter.Text;
      }
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Forwards bound values to the CLR property, so a non-string Parameter in a binding throws
    /// here too.
    /// </summary>
    private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var item = d as ParameterTextbox;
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
