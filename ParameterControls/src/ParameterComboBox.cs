using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RalnoZa
{
  /// <summary>
  /// A combo box bound to an Enum parameter. Its items are the display texts of the enum names
  /// (see ParameterComboBox.DisplayText), so a caller may select an entry by that text; choosing an
  /// item writes the matching enum name into the parameter.
  /// </summary>
  public class ParameterComboBox : ComboBox
  {
    /// <summary>
    /// Registered under the name "Parameter", so a binding reaches the setter through Modified.
    /// </summary>
    public static readonly DependencyProperty HeaderObjectProperty =
          DependencyProperty.Register("Parameter",
                                      typeof(Parameter),
                                      typeof(ParameterComboBox),
                                      new PropertyMetadata(null, Modified));

    #region Constructors/Destructors

    public ParameterComboBox()
    {
      m_ignoreChanges = false;
      m_names = new List<string>();
      Parameter = null; //default to NULL
    }
    #endregion

    #region Properties
    public Parameter Parameter
    {
      get { return m_parameter; }
      // Only Enum parameters are accepted; any other type throws after the old subscription has
      // been removed. The items are rebuilt from the enum list and the current value is selected.
      // The box is disabled while the parameter is read-only.
      set
      {
        if (null != m_parameter)
        {
          m_parameter.ValueChanged -= new Parameter.ParameterEventHandler(Parameter_ValueChanged);
        }
        m_parameter = null;
        m_ignoreChanges = true;
        if (null != m_names && m_names.Count > 0)
        {
          Items.Clear();
        }
        m_names = new List<string>();
        if (null != value)
        {
          if (!value.IsEnum)
          {
            m_ignoreChanges = false;
            throw new ArgumentException("Header Object must be an Enum type");
          }
          foreach (ParameterData.EnumValue enumValue in value.Enums)
          {
            m_names.Add(enumValue.Name);
          }
          foreach (string text in DisplayText(m_names.ToArray()))
          {
            Items.Add(text);
          }
          ToolTip = value.TooltipText;
          SelectedIndex = IndexOf(value.Text);
          m_parameter = value;
          m_parameter.ValueChanged += new Parameter.ParameterEventHandler(Parameter_ValueChanged);
          IsEnabled = !m_parameter.IsReadOnly;
        }
        m_ignoreChanges = false;
      }
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// A selection made by the user (or by a caller through SelectedItem or SelectedIndex) is
    /// written into the parameter as the enum name at the same position.
    /// </summary>
    protected override void OnSelectionChanged(SelectionChangedEventArgs e)
    {
      if (!m_ignoreChanges && null != m_parameter && SelectedIndex >= 0 && SelectedIndex < m_names.Count)
      {
        m_ignoreChanges = true;
        m_parameter.Value = m_names[SelectedIndex];
        m_ignoreChanges = false;
      }
      base.OnSelectionChanged(e);
    }
    #endregion

    #region EventHandlers
    /// <summary>
    /// Can be raised on another thread, so the selection is updated through the dispatcher.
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
            SelectedIndex = IndexOf(m_parameter.Text);
            m_ignoreChanges = false;
          }
        }));
      }
    }
    #endregion

    #region Private Methods
    private int IndexOf(string name)
    {
      return m_names.FindIndex(x => String.Compare(x, name, true) == 0);
    }

    private static bool IsWordStart(string name, int index)
    {
      return name[index - 1] == '_' || (Char.IsUpper(name[index]) && !Char.IsUpper(name[index - 1]));
    }

    private static void Modified(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var item = d as ParameterComboBox;
      if (null != item)
      {
        item.Parameter = e.NewValue as Parameter;
      }
    }

    /// <summary>
    /// The text shown for each enum name: the leading words that all the names share are dropped
    /// and the rest is split into words at underscores and at each capital that follows a small
    /// letter or a digit. For example TriggerCtrlLuxIdx, TriggerCtrlGain and TriggerCtrlDepth show
    /// as "Lux Idx", "Gain" and "Depth"; a single name is only split.
    /// </summary>
    private static string[] DisplayText(string[] names)
    {
      int prefix = 0;
      if (names.Length > 1)
      {
        prefix = names[0].Length;
        foreach (string name in names)
        {
          int i = 0;
          while (i < prefix && i < name.Length && name[i] == names[0][i])
          {
            i++;
          }
          prefix = i;
        }
        // Back off to the start of a word that every name continues with.
        while (prefix > 0 && Array.Exists(names, x => x.Length == prefix || !IsWordStart(x, prefix)))
        {
          prefix--;
        }
      }

      string[] texts = new string[names.Length];
      for (int n = 0; n < names.Length; n++)
      {
        string name = names[n].Substring(prefix).TrimStart('_');
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        for (int i = 0; i < name.Length; i++)
        {
          if (name[i] == '_')
          {
            text.Append(' ');
          }
          else
          {
            if (i > 0 && Char.IsUpper(name[i]) && (Char.IsLower(name[i - 1]) || Char.IsDigit(name[i - 1])))
            {
              text.Append(' ');
            }
            text.Append(name[i]);
          }
        }
        texts[n] = text.ToString();
      }
      return texts;
    }
    #endregion

    #region Private Fields

    private bool m_ignoreChanges;
    private List<string> m_names;
    private Parameter m_parameter;
    #endregion
  }
}
