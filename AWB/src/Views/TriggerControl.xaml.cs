/*
 * Turns a trigger Parameter into one line or a few lines of text, chosen by how many children it
 * has and how they are shaped, and writes that text to a text block when Parameter is set. One
 * child shows three (x, y) vertex pairs or a single value. Two children show a "start - end" range
 * or a point. Three children show a triple, and any other count keeps a placeholder.
 */
using RalnoZa;
using System;
using System.Linq;
using System.Windows.Controls;

namespace ChromatixExtension.Views
{
    /// <summary>
    /// Interaction logic for TriggerControl.xaml
    /// </summary>
    public partial class TriggerControl : UserControl
    {
        private Parameter m_Parameter;

        public TriggerControl()
        {
            InitializeComponent();
            // The control is its own DataContext, so its XAML binds against its own properties.
            this.DataContext = this;
        }

        public Parameter Parameter
        {
            get
            {
                return this.m_Parameter;
            }
            set
            {
                this.m_Parameter = value;
                // Assigning null leaves the text block showing the previous text.
                if(this.m_Parameter != null)
                {
                    this.textBlockDisplayText.Text = GetDisplayText();
                }
            }
        }

        private string GetDisplayText()
        {
            // Returned when no case matches, for example with zero, four or more children.
            string textToDisplay = "FixMe";
            if (this.m_Parameter != null &&
                this.m_Parameter.Children != null)
            {
                // For vertex triggers
                if (1 == this.m_Parameter.Children.Count())
                {
                    // The vertex case applies when the only child has three children that each
                    // hold two values.
                    if (IsVertexTriggerData(this.m_Parameter.Children[0]))
                    {
                        Parameter parameter = this.m_Parameter.Children[0];
                        // Children with the values (1, 2), (3, 4) and (5, 6) give three lines:
                        // "(1, 2) ", "(3, 4) " and "(5, 6)".
                        textToDisplay = "(" + parameter.Children[0].Children[0].FloatValue.ToString() + ", "
                            + parameter.Children[0].Children[1].FloatValue.ToString() + ") " + Environment.NewLine
                            + "(" + parameter.Children[1].Children[0].FloatValue.ToString() + ", "
                            + parameter.Children[1].Children[1].FloatValue.ToString() + ") " + Environment.NewLine
                            + "(" + parameter.Children[2].Children[0].FloatValue.ToString() + ", "
                            + parameter.Children[2].Children[1].FloatValue.ToString() + ")";
                    }
                    else
                    {
                        // A single child that is not vertex data is shown as its own FloatValue.
                        textToDisplay = this.m_Parameter.Children[0].FloatValue.ToString();
                    }
                }
                // For Range / Point triggers
                else if (2 == this.m_Parameter.Children.Count())
                {
                    // The first child's name is lowercased before the comparison, so "Start" or
                    // "START" also selects the range form. For example, start 2 and end 8 give "2
                    // - 8", while any other first name gives the point "(2, 8)".
                    if("start" == this.m_Parameter.Children[0].Name.ToLower())
                    {
                        textToDisplay = this.m_Parameter.Children[0].FloatValue.ToString() + " - " + this.m_Parameter.Children[1].FloatValue.ToString();
                    }
                    else
                    {
                        textToDisplay = "(" + this.m_Parameter.Children[0].FloatValue.ToString() + ", " + this.m_Parameter.Children[1].FloatValue.ToString() + ")";
                    }
                }
                else if (3 == this.m_Parameter.Children.Count())
                {
                    // Three children give "(x, y, z)" in child order.
                    textToDisplay = "(" + this.m_Parameter.Children[0].FloatValue.ToString() + ", " + this.m_Parameter.Children[1].FloatValue.ToString() + ", " + this.m_Parameter.Children[2].FloatValue.ToString() + ")";
                }
            }
            return textToDisplay;
        }

        private bool IsVertexTriggerData(Parameter parameter)
        {
            bool isVertex = false;

            // The parameter must have exactly three children, and each child, read through the
            // indexer, must have exactly two children. Any other shape falls through to false.
            if (parameter != null &&
                3 == parameter.Children.Count() &&
                2 == parameter[0].Children.Count() &&
                2 == parameter[1].Children.Count() &&
                2 == parameter[2].Children.Count())
            {
                isVertex = true;
            }

            return isVertex;
        }
    }
}
