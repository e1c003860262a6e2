/*
 * Shows a read-only text summary of a trigger parameter tree. Assigning Parameter builds a string
 * from the node and its children and writes it into the text block. The shape of the tree picks
 * the format, from a single number up to three coordinate pairs on separate lines.
 */
namespace ChromatixExtension.Views
{
    using RalnoZa;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for TriggerControl.xaml
    /// </summary>
    public partial class TriggerControl : UserControl
    {
        /// <summary>
        /// Parameter object
        /// </summary>
        private Parameter m_Parameter;

        /// <summary>
        /// Constructor
        /// </summary>
        public TriggerControl()
        {
            this.InitializeComponent();
            // Bindings in the control's XAML resolve against the control itself.
            this.DataContext = this;
        }

        /// <summary>
        /// Property for HeaderObject
        /// </summary>
        public Parameter Parameter
        {
            get
            {
                return m_Parameter;
            }

            set
            {
                m_Parameter = value;

                // A null assignment keeps whatever text was shown before.
                if (m_Parameter == null)
                    return;
                this.textBlockDisplayText.Text = GetDisplayText();
            }
        }

        /// <summary>
        /// Private Method
        /// </summary>
        private string GetDisplayText()
        {
            string sDisplayText = "FixMe";
            // Counts above three, and any case no branch matches, leave the initial text
            // unchanged.
            if (m_Parameter != null && m_Parameter.Count != 0 )
            {
                if (1 == m_Parameter.Count)
                {
                    // A single child holding three two-element children is shown as three "(x, y)"
                    // lines, for example (1, 2), (3, 4) and (5, 6).
                    if (IsVertexTriggerData(m_Parameter[0]))
                    {
                        Parameter parameter = m_Parameter[0];
                        sDisplayText = "(" + parameter[0][0].FloatValue.ToString() + ", " + parameter[0][1].FloatValue.ToString() + ") " + System.Environment.NewLine +
                                       "(" + parameter[1][0].FloatValue.ToString() + ", " + parameter[1][1].FloatValue.ToString() + ") " + System.Environment.NewLine +
                                       "(" + parameter[2][0].FloatValue.ToString() + ", " + parameter[2][1].FloatValue.ToString() + ")";
                    }
                    else
                    {
                        sDisplayText = m_Parameter[0].FloatValue.ToString();
                    }
                }
                else if (2 == m_Parameter.Count)
                {
                    // The name comparison ignores case, so a first child named "Start" with values
                    // 10 and 20 gives the range "10 - 20"; any other pair becomes the point "(10,
                    // 20)".
                    if ("start" == m_Parameter[0].Name.ToLower())
                    {
                        sDisplayText = m_Parameter[0].FloatValue.ToString() + " - " + m_Parameter[1].FloatValue.ToString();
                    }
                    else
                    {
                        sDisplayText = "(" + m_Parameter[0].FloatValue.ToString() + ", " + m_Parameter[1].FloatValue.ToString() + ")";
                    }
                }
                else if (3 == m_Parameter.Count)
                {
                    sDisplayText = "(" + m_Parameter[0].FloatValue.ToString() + ", " + m_Parameter[1].FloatValue.ToString() + ", " + m_Parameter[2].FloatValue.ToString() + ")";
                }
            }
            else if (m_Parameter != null && m_Parameter.Count == 0)
            {
                // A leaf node with no children shows its own value in parentheses, for example
                // "(0.5)".
                if (m_Parameter.FloatValue.ToString() != null)
                {
                    sDisplayText = "(" + m_Parameter.FloatValue.ToString() + ")";
                }
            }
            return sDisplayText;
        }

        /// <summary>
        /// Private Method
        /// </summary>
        private bool IsVertexTriggerData(Parameter parameter)
        {
            bool bVertexData = false;
            // Only the counts are checked; the values inside the pairs are not inspected.
            if (parameter != null && 3 == parameter.Count && 2 == parameter[0].Count && 2 == parameter[1].Count && 2 == parameter[2].Count )
            {
                bVertexData = true;
            }
            return bVertexData;
        }
    }
}
