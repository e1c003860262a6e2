using System;
using System.Windows.Media.Media3D;
using DataModel.ISPCode;
using DataModel.Xml;

namespace TfGui
{
    /// <summary>
    /// View model of the filter strength graph: for the current pass and filter, the motion
    /// detection (noise) threshold over luma and chroma, i.e. the Y table plus the C table of the
    /// channel, held between the bottom and top limits. The wheel moves the camera to and from the
    /// graph.
    /// </summary>
    public class TfFilterStrengthVM : PassesVMTf
    {
        /// <summary>
        /// Luma filter: the Y noise tables; chroma filter: the Cr tables when threshold V is
        /// selected, otherwise the Cb tables.
        /// </summary>
        public XmlWrapperArrFix NoiseYtb => CurrFilter == Filter.LUMA ? GetRegion(CurrPass).noise_params_y_ytb_tab_0_noise_params_y_ytb
            : CurrThreshold == Threshold.V ? GetRegion(CurrPass).noise_params_cr_ytb_tab_0_noise_params_cr_ytb : GetRegion(CurrPass).noise_params_cb_ytb_tab_0_noise_params_cb_ytb;

        public XmlWrapperArrFix NoiseCtb => CurrFilter == Filter.LUMA ? GetRegion(CurrPass).noise_params_y_ctb_tab_0_noise_params_y_ctb
            : CurrThreshold == Threshold.V ? GetRegion(CurrPass).noise_params_cr_ctb_tab_0_noise_params_cr_ctb : GetRegion(CurrPass).noise_params_cb_ctb_tab_0_noise_params_cb_ctb;

        public XmlWrapperFix TopLim => CurrFilter == Filter.LUMA ? GetRegion(CurrPass).noise_params_y_top_lim
            : CurrThreshold == Threshold.V ? GetRegion(CurrPass).noise_params_cr_top_lim : GetRegion(CurrPass).noise_params_cb_top_lim;

        public XmlWrapperFix BotLim => CurrFilter == Filter.LUMA ? GetRegion(CurrPass).noise_params_y_bot_lim
            : CurrThreshold == Threshold.V ? GetRegion(CurrPass).noise_params_cr_bot_lim : GetRegion(CurrPass).noise_params_cb_bot_lim;

        /// <summary>
        /// Graph points: X the luma table index, Y the chroma table index, Z the threshold.
        /// </summary>
        public Point3D[,] Points { get; private set; } = new Point3D[0, 0];

        public Point3D CameraPosition { get; private set; } = new Point3D(2, 2, 2);

        public TfFilterStrengthVM(TFMainVM vm, Action guiRefresh) : base(vm, guiRefresh) { }

        /// <summary>
        /// For example Y table {4, 8}, C table {1, 2}, limits 0..9 give Z 5, 6 / 9, 9.
        /// </summary>
        public void UpdateGraph()
        {
            XmlWrapperArrFix ytb = NoiseYtb;
            XmlWrapperArrFix ctb = NoiseCtb;
            double top = TopLim.ValueFractionDouble;
            double bot = BotLim.ValueFractionDouble;
            var points = new Point3D[ytb.ArrLength, ctb.ArrLength];
            for (int i = 0; i < ytb.ArrLength; i++)
            {
                for (int j = 0; j < ctb.ArrLength; j++)
                {
                    double z = ytb.GetValueFractionDouble(i) + ctb.GetValueFractionDouble(j);
                    points[i, j] = new Point3D(i, j, Math.Max(bot, Math.Min(top, z)));
                }
            }
            Points = points;
            OnPropertyChanged(nameof(Points));
        }

        /// <summary>
        /// Moves the camera along its line to the origin; a positive step moves away, by 10% a step.
        /// The camera never passes the origin.
        /// </summary>
        public void SetCameraPosition(double step)
        {
            double scale = Math.Max(0.1, 1 + step / 10);
            CameraPosition = new Point3D(CameraPosition.X * scale, CameraPosition.Y * scale, CameraPosition.Z * scale);
            OnPropertyChanged(nameof(CameraPosition));
        }
    }
}
