/*
 * Describes one triangle of the "triglGAV1" data for validation and display. The constructor reads
 * the triangle's vertex indices, computes its centre point in rg/bg space, and builds the text
 * that ToString returns. The centre is valid only if every index lies inside vertexData. An
 * out-of-range index marks it invalid and leaves CenterPoint at (0, 0).
 */
using RalnoZa;
using System;
using System.Linq;

namespace ChromatixExtension.Modules.InitialTuningV2
{
    public class TrianglesValidatorItem
    {
        private Parameter Parameter { get; set; }
        private string DisplayString { get; set; }

        public bool IsCenterPointValid { get; set; } = true;

        public int TriangleIndex { get; private set; }

        public Point CenterPoint { get; set; } = new Point(0, 0);

        public TrianglesValidatorItem(Parameter parameter, int index)
        {
            this.Parameter = parameter;
            TriangleIndex = index;
            var vertices = parameter["triglGAV1"]["triglData"][index]["vertexIdx"];
            CalculateCenterPointOfTriangle();
            DisplayString = string.Format("Triangle #{0}: Vertex {1}, {2}, {3}", index, vertices[0].IntValue, vertices[1].IntValue, vertices[2].IntValue);
        }

        private void CalculateCenterPointOfTriangle()
        {
            float sumXCoords = 0;
            float sumYCoords = 0;
            foreach (Parameter parameter in Parameter["triglGAV1"]["triglData"][TriangleIndex]["vertexIdx"])
            {
                int vertexIndex = parameter.IntValue;
                if (vertexIndex >= 0 && vertexIndex < Parameter["triglGAV1"]["vertexData"].Count)
                {
                    sumXCoords += Parameter["triglGAV1"]["vertexData"][vertexIndex]["vertexPt"]["rg"].FloatValue;
                    sumYCoords += Parameter["triglGAV1"]["vertexData"][vertexIndex]["vertexPt"]["bg"].FloatValue;
                }
                else
                {
                    // The loop stops at the first bad index; IsCenterPointValid starts true and is
                    // cleared only here.
                    IsCenterPointValid = false;
                    break;
                }
            }
            if (IsCenterPointValid)
            {
                // The sum is divided by 3, the vertex count the display string also reads; for
                // example, rg values 0.3, 0.6 and 0.9 give an RG of 0.6.
                CenterPoint.RG = sumXCoords / 3;
                CenterPoint.BG = sumYCoords / 3;
            }
        }

        public override string ToString() => DisplayString;
    }
}
