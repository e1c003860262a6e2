/*
 * Models one cell of a square kernel at offset (X, Y) from its centre, classifying it as the
 * centre, a point on an axis or diagonal, or an off-axis point in one of eight regions between
 * them. Centre, axis and diagonal cells are evaluated per pixel from their own DecisionLine list
 * and from Near, the neighbour one step inward. Off-axis cells take their result from First and
 * Last, the diagonal and axis cells closing their row or column on the same ring. SetCells must
 * link neighbours before any decision is calculated, and each cell exposes its image pixel and
 * outcome as brushes, refreshing its slot in the shared collection when selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RalnoZa;
using DataModel.ISPCode;
using DataViewModel;
using Rainbow;

namespace AnrGui.Traces
{
    public class KernelDecisionCell
    {
        public int X { get; }
        public int Y { get; }
        public Quarters Quarter { get; }
        /// <summary>
        /// Values before Sign are the centre, axis and diagonal cells and values after it are
        /// off-axis regions; both CalcDecision overloads rely on this ordering.
        /// </summary>
        public enum Quarters
        {
            Center,
            X0T,
            X0B,
            Y0L,
            Y0R,
            Diagonal1TL,
            Diagonal1BR,
            Diagonal2TR,
            Diagonal2BL,
            Sign,
            TopL,
            TopR,
            LeftT,
            LeftB,
            RightT,
            RightB,
            BottomL,
            BottomR
        }
        /// <summary>
        /// Border width: 2 after Select and 0 after DeSelect.
        /// </summary>
        public int Border { get; private set; }
        public System.Windows.Media.SolidColorBrush Pixel { get; }
        public System.Windows.Media.SolidColorBrush Decision { get; }
        private bool m_isDecision;
        public int Index { get; }
        public int Decisions { get { return m_decisions.Count; } }
        public DecisionLine this[int index]
        {
            get { return m_decisions[index]; }
        }
        public char Sign { get; }
        public KernelDecisionCell First { get; set; }
        public KernelDecisionCell Last { get; set; }
        public KernelDecisionCell Near { get; set; }

        private readonly List<DecisionLine> m_decisions = new List<DecisionLine>();
        private readonly ObservableCollection<KernelDecisionCell> m_cells;
        public int Radius { get; set; }

        public KernelDecisionCell(int x, int y, ObservableCollection<KernelDecisionCell> cells, int index)
        {
            Pixel = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            Decision = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            X = x;
            Y = y;
            // Ring number by Chebyshev distance; for example (-1, -2) lies on ring 2.
            Radius = Math.Max(Math.Abs(x), Math.Abs(y));
            // Sign stays '0' for the centre, axis and diagonal cells and becomes '-' for every
            // off-axis cell.
            Sign = '0';

            if (x == 0 && y == 0)
                Quarter = Quarters.Center;
            else if (x == 0)
                Quarter = y < 0 ? Quarters.X0T : Quarters.X0B;
            else if (y == 0)
                Quarter = x < 0 ? Quarters.Y0L : Quarters.Y0R;
            else if (x == y)
                Quarter = x < 0 ? Quarters.Diagonal1TL : Quarters.Diagonal1BR;
            else if (x + y == 0)
                Quarter = x < 0 ? Quarters.Diagonal2BL : Quarters.Diagonal2TR;
            else if (x < y)
            {
                // Here x < y off every line: x + y < 0 picks LeftT or LeftB by the sign of y,
                // otherwise BottomL or BottomR by the sign of x.
                Sign = '-';
                if (x + y < 0)
                    Quarter = y < 0 ? Quarters.LeftT : Quarters.LeftB;
                else
                    Quarter = x < 0 ? Quarters.BottomL : Quarters.BottomR;
            }
            else
            {
                // Here x > y; for example (-1, -2) has x + y < 0 and x < 0, giving TopL.
                Sign = '-';
                if (x + y < 0)
                    Quarter = x < 0 ? Quarters.TopL : Quarters.TopR;
                else
                    Quarter = y < 0 ? Quarters.RightT : Quarters.RightB;
            }

            m_cells = cells;
            Index = index;
        }

        public void AddDecision(DecisionLine decision)
        {
            m_decisions.Add(decision);
            // Index is one-based: the first line added gets 1.
            decision.Index = m_decisions.Count;
        }

        public void CalcDecision()
        {
            // An off-axis cell is a decision only when both bounding cells are; those must already
            // hold this pixel's result, so this overload runs after the per-pixel one.
            if (Quarter >= Quarters.Sign)
            {
                m_isDecision = First.IsDecision && Last.IsDecision;
            }
            SetDecisionColor();
        }

        public void CalcDecision(Pass pass, int x, int y)
        {
            // Off-axis cells are cleared here and filled by the parameterless overload; the centre
            // has no Near, so only its own lines decide it.
            m_isDecision = false;

            if (Quarter < Quarters.Sign)
            {
                // A missing Near (the centre and ring 1) counts as true; Near's stored result is
                // read, so Near must be evaluated for this pixel before this cell.
                m_isDecision = Near?.IsDecision ?? true;
                if (m_isDecision)
                {
                    // Every line is calculated even after one fails, so each line's values and
                    // Relation reflect this pixel.
                    foreach (var decision in m_decisions)
                    {
                        if (!decision.Calc(pass, x, y))
                            m_isDecision = false;
                    }
                }
            }
            SetDecisionColor();
        }

        /// <summary>
        /// cells2D is indexed [X + radius, Y + radius], with radius the kernel radius. Off-axis
        /// cells get the diagonal and axis cells ending their row or column, for example TopL (-1,
        /// -2) gets First (-2, -2) and Last (0, -2); axis and diagonal cells get the neighbour one
        /// ring inward, for example X0T (0, -2) gets Near (0, -1).
        /// </summary>
        public void SetCells(KernelDecisionCell[,] cells2D, int radius)
        {
            switch (Quarter)
            {
                case Quarters.TopL:
                    First = cells2D[Y + radius, Y + radius];
                    Last = cells2D[radius, Y + radius];
                    break;
                case Quarters.TopR:
                    First = cells2D[radius, Y + radius];
                    Last = cells2D[-Y + radius, Y + radius];
                    break;
                case Quarters.LeftT:
                    First = cells2D[X + radius, X + radius];
                    Last = cells2D[X + radius, radius];
                    break;
                case Quarters.LeftB:
                    First = cells2D[X + radius, radius];
                    Last = cells2D[X + radius, -X + radius];
                    break;
                case Quarters.RightT:
                    First = cells2D[X + radius, -X + radius];
                    Last = cells2D[X + radius, radius];
                    break;
                case Quarters.RightB:
                    First = cells2D[X + radius, radius];
                    Last = cells2D[X + radius, X + radius];
                    break;
                case Quarters.BottomL:
                    First = cells2D[-Y + radius, Y + radius];
                    Last = cells2D[radius, Y + radius];
                    break;
                case Quarters.BottomR:
                    First = cells2D[radius, Y + radius];
                    Last = cells2D[Y + radius, Y + radius];
                    break;
                case Quarters.Sign:
                    break;
                case Quarters.X0T:
                    Near = cells2D[radius, Y + 1 + radius];
                    break;
                case Quarters.X0B:
                    Near = cells2D[radius, Y - 1 + radius];
                    break;
                case Quarters.Y0L:
                    Near = cells2D[X + 1 + radius, radius];
                    break;
                case Quarters.Y0R:
                    Near = cells2D[X - 1 + radius, radius];
                    break;
                case Quarters.Diagonal1TL:
                    Near = cells2D[X + 1 + radius, Y + 1 + radius];
                    break;
                case Quarters.Diagonal1BR:
                    Near = cells2D[X - 1 + radius, Y - 1 + radius];
                    break;
                case Quarters.Diagonal2TR:
                    Near = cells2D[X - 1 + radius, Y + 1 + radius];
                    break;
                case Quarters.Diagonal2BL:
                    Near = cells2D[X + 1 + radius, Y - 1 + radius];
                    break;
            }

            // Ring 1 cells have Near cleared so they do not depend on the centre.
            if (Radius == 1)
                Near = null;
        }

        public void SetPixelColor(ChromatixImageData frame, int x, int y)
        {
            // Samples the frame at the pixel plus this cell's offset and changes the colour of the
            // existing brush rather than replacing it.
            POI poi = new POI(x + X, y + Y, frame.ChannelCropWidth, frame.ChannelCropHeight, 1, 0);
            Pixel.Color = frame.Bitmap.PixelAt(poi);
        }

        public void SetDecisionColor()
        {
            // The centre is blue regardless of its result; other cells are green on a decision and
            // red otherwise.
            Decision.Color = Quarter == Quarters.Center ? System.Windows.Media.Colors.Blue :
                m_isDecision ? System.Windows.Media.Colors.Green : System.Windows.Media.Colors.Red;
        }

        public bool IsDecision => m_isDecision;

        public void DeSelect()
        {
            Border = 0;
            // Writing the cell back into its own slot makes the ObservableCollection raise a
            // replace notification so views pick up the new Border; Index must be this cell's
            // position.
            m_cells[Index] = this;
        }

        public void Select()
        {
            Border = 2;
            m_cells[Index] = this;
        }

        public override string ToString()
        {
            return $"{Quarter} {X} {Y} {IsDecision}";
        }
    }
}
