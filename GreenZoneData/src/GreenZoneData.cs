namespace RalnoZa {
    public class GreenZoneData {
        public readonly double Min;
        public readonly double Max;
        public readonly double Delta;
        /// Left - The reference point (as integer or short) containing the x value of the lower-left corner of the green zone. (bit26:18 is integer part and bit17:0 is fractional part)
        public readonly double Left;
        /// Top - The reference point (as integer or short) containing the y value of the lower-left corner of the green zone. (bit26:18 is integer part and bit17:0 is fractional part)
        public readonly double Top;
		/// Green zone upper boundary x-coordinate in the region where the lower slope line has y-intercept, and upper slope line has negative y-intercept. 
		/// (bit26:18 is integer part and bit17:0 is fractional part)
		public readonly double RightUpper;
		/// Green zone lower boundary x-coordinate in the region where the lower slope line has negative y-intercept, and upper slope line has positive y-intercept. (bit26:18 is integer part and bit17:0 is fractional part)
		public readonly double RightLower;
		/// Green zone lower boundary y-coordinate before the intersection between lower slope line and upper slope line. (bit26:18 is integer part and bit17:0 is fractional part)
		public readonly double BottomUpper;
		/// Green zone lower boundary y-coordinate after the intersection between lower slope line and upper slope line. (bit26:18 is integer part and bit17:0 is fractional part)
		public readonly double BottomLower;
		/// Explanation: Y-intercept of the lower slope line when the upper slope line has positive y-intercept. (bit26:18 is integer part and bit17:0 is fractional part)
		public readonly double YInterceptLower;
		/// Explanation: Y-intercept of the upper line when the lower slope line has negative y-intercept. (bit26:18 is integer part and bit17:0 is fractional part)
		public readonly double YInterceptUpper;
		/// Slope of the lines of the green zone. (bit22:16 is integer part and bit15:0 is fractional part)
		public readonly double Slope;
        public GreenZoneData(double min, double max, double delta, double left,
                double top, double rightUpper, double rightLower,
                double bottomUpper, double bottomLower, double yInterceptUpper,
                double yInterceptLower, double slope) {
			Min = min;
            Max = max;
            Delta = delta;
            Left = left;
            Top = top;
            RightUpper = rightUpper;
            RightLower = rightLower;
            BottomUpper = bottomUpper;
            BottomLower = bottomLower;
            YInterceptUpper = yInterceptUpper;
            YInterceptLower = yInterceptLower;
            Slope = slope;

        }
        public GreenZoneData(ReferencePoints refPoints, double left,
                double top, double rightUpper, double rightLower,
                double bottomUpper, double bottomLower, double yInterceptUpper,
                double yInterceptLower, double slope) {
            Min = refPoints.Min;
            Max = refPoints.Max;
            Delta = refPoints.Delta;
            Left = left;
            Top = top;
            RightUpper = rightUpper;
            RightLower = rightLower;
            BottomUpper = bottomUpper;
            BottomLower = bottomLower;
            YInterceptUpper = yInterceptUpper;
            YInterceptLower = yInterceptLower;
            Slope = slope;
        }
        /// <summary>
        /// Start of segment 1, the bottom edge at BottomLower from Left to RightLower. Each
        /// coordinate c is mapped as c * Delta + Min; with Delta 0.5 and Min 2, a value of 4 plots
        /// at 4.
        /// </summary>
        public PointD Line1Point1 {
            get {
                PointD point = new PointD();
                // A zero Slope would divide by zero in the slope-line getters, so every getter
                // leaves the point at its default instead, and the whole outline collapses to that
                // one point.
                if (Slope != 0) {
                    point.X = Left * Delta + Min;
                    point.Y = BottomLower * Delta + Min;
                }
                return point;
            }
        }

        public PointD Line1Point2 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    point.X = (RightLower) * Delta + Min;
                    point.Y = BottomLower * Delta + Min;
                }
                return point;
            }
        }

        public PointD Line2Point1 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    point.X = Left * Delta + Min;
                    point.Y = BottomUpper * Delta + Min;
                }
                return point;
            }
        }

        public PointD Line2Point2 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    // Solves the lower slope line y = Slope * x + YInterceptLower for the x where
                    // it meets BottomUpper; with BottomUpper 10, intercept 2 and Slope 4, x is 2.
                    double x = ((BottomUpper - YInterceptLower) / Slope);
                    // Takes the larger of the slope-line crossing and RightUpper, so this segment
                    // ends at the later of the two x values; when RightUpper wins, it ends on the
                    // vertical segment 5.
                    if (RightUpper > x) {
                        x = RightUpper;
                    }
                    point.X = x * Delta + Min;
                    point.Y = (BottomUpper) * Delta + Min;
                }
                return point;
            }
        }

        public PointD Line3Point1 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    point.X = (Left) * Delta + Min;
                    point.Y = (Top) * Delta + Min;
                }
                return point;
            }
        }

        public PointD Line3Point2 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    // Solves the upper slope line for the x where it reaches Top; that x ends the
                    // top edge and starts the upper slope segment 4.
                    double x = ((Top - YInterceptUpper) / Slope);
                    point.X = x * Delta + Min;
                    point.Y = (Top) * Delta + Min;
                }
                return point;
            }

        }

        /// <summary>
        /// Shares its start with the end of segment 3 so the top edge and the upper slope line join
        /// without a gap.
        /// </summary>
        public PointD Line4Point1 {
            get {
                return Line3Point2;
            }
        }

        public PointD Line4Point2 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    // The upper slope line evaluated at RightUpper gives the y where that line
                    // meets the vertical right edge.
                    double y = RightUpper * Slope + YInterceptUpper;
                    point.X = RightUpper * Delta + Min;
                    point.Y = y * Delta + Min;
                }
                return point;
            }
        }

        /// <summary>
        /// Starts the vertical right edge at the end of segment 4, and segment 5 runs straight down
        /// to BottomUpper at the same x.
        /// </summary>
        public PointD Line5Point1 {
            get {
                return Line4Point2;
            }
        }

        public PointD Line5Point2 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    point.X = (RightUpper) * Delta + Min;
                    point.Y = (BottomUpper) * Delta + Min;
                }
                return point;
            }
        }

        /// <summary>
        /// Uses the raw crossing of the lower slope line with BottomUpper, without the RightUpper
        /// bound applied in Line2Point2, so segment 6 always begins on the slope line itself.
        /// </summary>
        public PointD Line6Point1 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    double x = ((BottomUpper - YInterceptLower) / Slope);
                    point.X = x * Delta + Min;
                    point.Y = (BottomUpper) * Delta + Min;
                }
                return point;
            }
        }

        public PointD Line6Point2 {
            get {
                PointD point = new PointD();
                if (Slope != 0) {
                    // The lower slope line evaluated at RightLower gives the y where it meets the
                    // lower right edge.
                    double y = RightLower * Slope + YInterceptLower;
                    point.X = RightLower * Delta + Min;
                    point.Y = y * Delta + Min;
                }
                return point;
            }
        }

        /// <summary>
        /// Segment 7 links the end of segment 6 to the right end of segment 1, so the lower right
        /// side closes down to BottomLower.
        /// </summary>
        public PointD Line7Point1 {
            get {
                return Line6Point2;
            }
        }

        public PointD Line7Point2 {
            get {
                return Line1Point2;
            }
        }
    }
}
