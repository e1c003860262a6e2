/*
 * Builds the rows of a reference-point grid from a parameter tree: the constructor takes the
 * "refPt" child of the given parameter, ParseReferencePoints turns its children into named rows,
 * and that list becomes the grid's item source.
 */
using RalnoZa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ChromatixExtension.Modules
{
    /// <summary>
    /// Interaction logic for AWBReferencePoints.xaml
    /// </summary>
    public partial class AWBReferencePoints : UserControl
    {
        private Parameter m_RefPtsParameter;
        private List<AWBReferencePointRow> m_ReferencePoints;

        public AWBReferencePoints(Parameter parameter)
        {
            InitializeComponent();

            // The control is its own data context, so bindings resolve against ReferencePoints.
            this.DataContext = this;

            if (parameter != null)
            {
                m_RefPtsParameter = parameter["refPt"];
                // With a null parameter or no "refPt" child, ReferencePoints stays null and the
                // grid gets no item source.
                if (m_RefPtsParameter != null)
                {
                    ParseReferencePoints();

                    datagridReferencePoints.ItemsSource = ReferencePoints;
                }
            }
        }

        public List<AWBReferencePointRow> ReferencePoints
        {
            get { return m_ReferencePoints; }
            set { m_ReferencePoints = value; }
        }

        private void ParseReferencePoints()
        {
            m_ReferencePoints = new List<AWBReferencePointRow> ();

            var index = 0;

            foreach (var item in m_RefPtsParameter.Children)
            {
                // Rows are named by position from AWBCommon.ReferencePoints, so five children with
                // three names yield three rows and the rest are skipped.
                if (index < AWBCommon.ReferencePoints.Count())
                {
                    var referencePoint = new AWBReferencePointRow();
                    referencePoint.Name = AWBCommon.ReferencePoints[index];
                    // The first subparameter becomes Rg and the second becomes Bg.
                    referencePoint.Rg = item.Children[0];
                    referencePoint.Bg = item.Children[1];

                    m_ReferencePoints.Add(referencePoint);

                    index++;
                }
            }
        }
    }

    public class AWBReferencePointRow
    {
        public String Name { get; set; }

        public Parameter Rg { get; set; }
        public Parameter Bg { get; set; }
    }
}
