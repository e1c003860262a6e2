/*
 * Edits a lookup table whose entries map to concentric elliptical rings around an optical center.
 * TfLnrView shows the LUT values as a chart and as shaded rings on a canvas, and redraws both
 * through SetGuiParams when the pass, threshold or window size changes or a button edits the
 * values. TfLnrVM reads the center, bounding box and LUT arrays from the current pass's region
 * data. In logical mode it keeps four configuration sliders for center and radius in step with
 * those values, in both directions. A copied LUT is held in the view until it is pasted to one
 * pass and threshold or to all of them.
 */
using RalnoZa;
using DataModel.ISPCode;
using DataModel.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using TF;
using TfCore;
using AnrTfGui;
using DataViewModel.Modules;

namespace TfGui
{
	/// <summary>
	/// Interaction logic for TfLnrView.xaml
	/// </summary>
	public partial class TfLnrView : PassesDialog
	{
		private readonly TFISPModel m_tfCore;

		/// <summary>
		/// Holds the last copied LUT; it stays null until Copy is used, and then both paste actions
		/// report failure.
		/// </summary>
		private long[] m_lutData;

		private new TfLnrVM m_viewModel
		{
			get { return m_passesVM as TfLnrVM; }
			set { m_passesVM = value; }
		}

		public TfLnrView(TFModel model)
		{
			m_tfCore = model.TfCore;
			InitializeComponent();
			// SetGuiParams is handed to the view model as its refresh callback, so changes made
			// inside the view model can redraw the chart and canvas.
			m_viewModel = new TfLnrVM(model.TfVM, SetGuiParams);
			DataContext = m_viewModel;
			SizeChanged += TfLnrView_SizeChanged;
			m_viewModel.PassChanged += ViewModel_PassChanged;
			m_viewModel.ThresholdChanged += ViewModel_ThresholdChanged;
			SetGuiParams();
		}

		private void ViewModel_PassChanged(Pass pass)
		{
			m_viewModel.SetLogicalData();
			SetGuiParams();
		}

		private void ViewModel_ThresholdChanged(Threshold threshold)
		{
			m_viewModel.SetLogicalData();
			SetGuiParams();
		}

		private void TfLnrView_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			m_viewModel.SetLogicalData();
			SetGuiParams();
		}

		private void SetGuiParams()
		{
			RecalculateChart();
			RedrawLut();
		}

		protected override void OnContentRendered(EventArgs e)
		{
			base.OnContentRendered(e);
			// Before the first layout the canvas ActualWidth and ActualHeight are 0, so the
			// drawing from the constructor has no size; this redraw uses the real canvas size.
			SetGuiParams();
		}



		private void RedrawLut()
		{				
			// w is the drawn image height (half the canvas height) and h its width, scaled by the
			// aspect ratio. The image is then centered: for a 600x400 canvas with aspect 1.5,
			// w=200, h=300, ytop=100, xleft=150.
			double w = LutCanvas.ActualHeight / 2;
			double h = w * m_viewModel.AspectRatioWidthDivHeight;
			double ytop = (LutCanvas.ActualHeight - w)/2;
			double xleft = (LutCanvas.ActualWidth - h)/2;
			double cx = m_viewModel.LnrOptCenter_X.ValueFractionDouble * h + xleft;
			double cy = m_viewModel.LnrOptCenter_Y.ValueFractionDouble * w + ytop;
			LutCanvas.Children.Clear();
			{	//Draw bounding rect
				var r = new Rectangle();
				r.Stroke = new SolidColorBrush(Colors.Black);
				r.Fill = new SolidColorBrush(Colors.White);
				r.Width = h;
				r.Height = w;
				r.StrokeThickness = 1;
				Canvas.SetLeft(r, xleft);
				Canvas.SetTop(r, ytop);
				LutCanvas.Children.Add(r);
			}
			var LutSliders = m_viewModel.GetYSlidersGUI();
			XmlWrapperArrFix lutSliders = m_viewModel.YValues;


			// Rings are drawn from the outermost index inward, so each smaller ellipse lies on top
			// of the larger ones. Ring i is sized at the middle of its band, (i+0.5)/N of the
			// bounding box. Its grey level is 64 times that LUT value, at half opacity.
			for (int i = lutSliders.ArrLength - 1; i >= 0; i--)
			{
				var e = new Ellipse();
				e.Width = m_viewModel.BoundingRect_W.ValueFractionDouble * (i + .5) / lutSliders.ArrLength * h;
				e.Height = m_viewModel.BoundingRect_H.ValueFractionDouble * (i + .5) / lutSliders.ArrLength * w;
				e.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(128, (byte)(64 * LutSliders[i]), (byte)(64 * LutSliders[i]), (byte)(64 * LutSliders[i])));
				Canvas.SetLeft(e, cx - e.Width / 2);
				Canvas.SetTop(e, cy - e.Height / 2);
				LutCanvas.Children.Add(e);
			}
			{	//Gray out padding
				var r = new Rectangle();
				r.Fill = new SolidColorBrush(Colors.Gray);
				r.Width = LutCanvas.ActualWidth;
				r.Height = Math.Max(0, ytop + 1);
				Canvas.SetLeft(r, 0);
				Canvas.SetTop(r, 0);
				LutCanvas.Children.Add(r);
				r = new Rectangle();
				r.Fill = new SolidColorBrush(Colors.Gray);
				r.Width = LutCanvas.ActualWidth;
				r.Height = Math.Max(0, ytop + 1);
				Canvas.SetLeft(r, 0);
				Canvas.SetTop(r, LutCanvas.ActualHeight - r.Height);
				LutCanvas.Children.Add(r);
				r = new Rectangle();
				r.Fill = new SolidColorBrush(Colors.Gray);
				r.Width = Math.Max(0, xleft);
				r.Height = Math.Max(0, w);
				Canvas.SetLeft(r, 0);
				Canvas.SetTop(r, ytop);
				LutCanvas.Children.Add(r);
				r = new Rectangle();
				r.Fill = new SolidColorBrush(Colors.Gray);
				r.Width = Math.Max(0, xleft);
				r.Height = Math.Max(0, w);
				Canvas.SetLeft(r, LutCanvas.ActualWidth - xleft);
				Canvas.SetTop(r, ytop);
				LutCanvas.Children.Add(r);
			}
			{   //Draw Opt Center
				// The 2-pixel marker is placed with its top-left corner on the optical center.
				var e = new Ellipse();
				e.Stroke = new SolidColorBrush(Colors.Red);
				e.Height = 2;
				e.Width = 2;
				e.StrokeThickness = 1;
				Canvas.SetLeft(e, cx);
				Canvas.SetTop(e, cy);
				LutCanvas.Children.Add(e);
			}
			{	//Draw bounding rect
				var r = new Rectangle();
				r.Stroke = new SolidColorBrush(Colors.Red);
				r.Width = m_viewModel.BoundingRect_W.ValueFractionDouble * h;
				r.Height = m_viewModel.BoundingRect_H.ValueFractionDouble * w;
				r.StrokeThickness = 1;
				Canvas.SetLeft(r, m_viewModel.LnrOptCenter_X.ValueFractionDouble * h + xleft - r.Width / 2);
				Canvas.SetTop(r, m_viewModel.LnrOptCenter_Y.ValueFractionDouble * w + ytop - r.Height / 2);
				LutCanvas.Children.Add(r);
			}
			// The blue outlines mark the outer edge of each ring, (i+1)/N of the bounding box. The
			// outermost one coincides with the red bounding rectangle.
			if (m_tfCore.LnrShowLutContour)
			{
				for (int i = lutSliders.ArrLength - 1; i >= 0; i--)
				{
					//Ellipse
					var e = new Ellipse();
					e.Stroke = new SolidColorBrush(Colors.Blue);
					e.Width = m_viewModel.BoundingRect_W.ValueFractionDouble * (i + 1) / lutSliders.ArrLength * h;
					e.Height = m_viewModel.BoundingRect_H.ValueFractionDouble * (i + 1) / lutSliders.ArrLength * w;
					e.StrokeThickness = 1;
					Canvas.SetLeft(e, m_viewModel.LnrOptCenter_X.ValueFractionDouble * h + xleft - e.Width / 2);
					Canvas.SetTop(e, m_viewModel.LnrOptCenter_Y.ValueFractionDouble * w + ytop - e.Height / 2);
					LutCanvas.Children.Add(e);
				}
			}
		}

		private void RecalculateChart()
		{
			var LutSliders = m_viewModel.GetYSlidersGUI();
			// The chart is rebuilt from scratch with one line of the current LUT values, then
			// zoomed to fit them.
			Chart.ClearLines();
			ChartLine linear = Chart.AddLine(LineType.Line,
				(QCColor)(QCColors)0xEE3224, (QCColor)(QCColors)0xEE3224, "",
				MarkerType.Circle, 2, null, false);
			linear.AddPoints("", LutSliders, "", "", false, true);
			Chart.Zoom100();
		}

		private double m_zoomFactor = 1;

		private void GainUpButton_Click(object sender, RoutedEventArgs e)
		{
			m_viewModel.GainUp();
		}

		private void GainDownButton_Click(object sender, RoutedEventArgs e)
		{
			m_viewModel.GainDown();
		}

		private void CopyLut_Click(object sender, RoutedEventArgs e)
		{
			CopyLut();
		}

		private void CopyLut()
		{
			m_lutData = m_viewModel.GetYSlidersData();
		}

		private void PasteLut_Click(object sender, RoutedEventArgs e)
		{
			if (m_lutData != null)
			{
				// The pasted values go only to the current pass and threshold.
				m_viewModel.SetYSlidersData(m_lutData);
				RecalculateChart();
				m_viewModel.MessageLabel = "";
			}
			else
			{
				m_viewModel.MessageLabel = "failed pasting";
			}
		}

		private void PasteAll_Click(object sender, RoutedEventArgs e)
		{
			if (m_lutData != null)
			{
				DataModel.ISPCode.Pass pass = m_viewModel.CurrPass;
				Threshold threshold = m_viewModel.CurrThreshold;
				// Writes the copied LUT into both Y and UV tables of every Pass value. The
				// selection is switched for each write, because SetYSlidersData acts on the
				// current pass and threshold. The user's pass and threshold are restored
				// afterwards.
				foreach (Pass pa in Enum.GetValues(typeof(Pass)))
				{
					m_viewModel.CurrPass = pa;
					foreach (Threshold th in new Threshold[] { Threshold.Y, Threshold.UV })
					{
						m_viewModel.CurrThreshold = th;
						m_viewModel.SetYSlidersData(m_lutData);
					}
				}
				m_viewModel.CurrPass = pass;
				m_viewModel.CurrThreshold = threshold;
				RecalculateChart();
				m_viewModel.MessageLabel = "";
			}
			else
			{
				m_viewModel.MessageLabel = "failed pasting";
			}
		}

		private void ResetToLinearButton_Click(object sender, RoutedEventArgs e)
		{
			m_viewModel.ResetToLinearButton();
            SetGuiParams();
        }

		private void ShowLutContourCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			RedrawLut();
		}

		private void ZoomUpButton_Click(object sender, RoutedEventArgs e)
		{
			m_zoomFactor += 0.25;
		}

		private void ZoomDownButton_Click(object sender, RoutedEventArgs e)
		{
			m_zoomFactor -= 0.25;
		}
	}

	public class TfLnrVM : BaseLnrVM
	{
		private bool m_logicalParameters;

		protected TFReserve GetTfReserveData(Pass pass)
		{
			return ((TFISPModel)m_model).GetTfReserveData(pass);
		}
		protected DataModel.ISPCode.TFCore GetTfRegionData(Pass pass)
		{
			return ((TFISPModel)m_model).GetTfRegionData(pass);
		}
		protected TFConfiguration Config { get { return ((TFISPModel)m_model).TfConfig; } }
		
		/// <summary>
		/// These getters read from the current pass's region data on every access, so they follow
		/// pass changes without being re-cached.
		/// </summary>
		public XmlWrapperFix LnrOptCenter_X { get { return GetTfRegionData(base.CurrPass).lnr_opt_center_x; } }
		public XmlWrapperFix LnrOptCenter_Y { get { return GetTfRegionData(base.CurrPass).lnr_opt_center_y; } }
		public XmlWrapperFix BoundingRect_W { get { return GetTfRegionData(base.CurrPass).lnr_ellipses_bounding_rect_w; } }
		public XmlWrapperFix BoundingRect_H { get { return GetTfRegionData(base.CurrPass).lnr_ellipses_bounding_rect_h; } }
		public XmlWrapperFix Center_Slider_X { get { return Config.Center_Slider_X(CurrPass, CurrThreshold); } }
		public XmlWrapperFix Center_Slider_Y { get { return Config.Center_Slider_Y(CurrPass, CurrThreshold); } }
		public XmlWrapperFix Radius_Slider_X { get { return Config.Radius_Slider_X(CurrPass, CurrThreshold); } }
		public XmlWrapperFix Radius_Slider_Y { get { return Config.Radius_Slider_Y(CurrPass, CurrThreshold); } }

		/// <summary>
		/// Y selects the luma LUT and UV the chroma LUT; any other threshold yields null.
		/// </summary>
		protected override XmlWrapperArrFix GetYSlider(Pass pass, DataModel.ISPCode.Filter filter, Threshold threshold)
		{
			XmlWrapperArrFix res = null;
			switch (threshold)
			{
				case DataModel.ISPCode.Threshold.Y:
					res = GetTfRegionData(pass).lnr_lut_y_tab_0_lnr_lut_y;
					break;
				case DataModel.ISPCode.Threshold.UV:
					res = GetTfRegionData(pass).lnr_lut_c_tab_0_lnr_lut_c;
					break;
			}
			return res;
		}

		public string MessageLabel { get; internal set; }

		public TfLnrVM(TFMainVM vm, Action guiRefresh)
			: base(vm, guiRefresh)
		{
			SetLogicalData();
		}

		protected override void RegisterUpdateds()
		{
			// Any change to one of the four logical sliders calls SetHWData, which copies the
			// sliders into the hardware center and bounding-box fields.
			base.RegisterUpdateds(new XmlWrapper.ValueUpdateEventHandler(CenterRadius_ValueUpdated), new XmlWrapper[] {
					Center_Slider_X,Center_Slider_Y, 
					Radius_Slider_X, Radius_Slider_Y});
		}

		protected override void UnregisterUpdateds()
		{
			base.UnregisterUpdateds(new XmlWrapper.ValueUpdateEventHandler(CenterRadius_ValueUpdated), new XmlWrapper[] {
					Center_Slider_X,Center_Slider_Y, 
					Radius_Slider_X, Radius_Slider_Y});
		}

		protected virtual void CenterRadius_ValueUpdated(XmlWrapper sender, string oldValue, string newValue)
		{
			SetHWData();
		}


		#region GUI Interface

		public bool? LogicalParameters
		{
			get
			{
				return m_logicalParameters;
			}
			// A null value counts as false. Because false != null holds, setting null while
			// already off still refreshes the sliders and raises the change notifications.
			set
			{
				var nParams=value;
				if(m_logicalParameters!=nParams){
					m_logicalParameters = nParams.GetValueOrDefault();
					SetLogicalData();
					GuiUpdate();
				}
			}
		}

		private void GuiUpdate()
		{
			OnPropertyChanged("LogicalParameters");
			OnPropertyChanged("LogicalParametersCostum");
			OnPropertyChanged("NoLogicalParameters");
		}

		/// <summary>
		/// True only in logical mode with type index 2, the mode that derives the sliders from the
		/// current hardware values.
		/// </summary>
		public bool? LogicalParametersCostum { get { return m_logicalParameters && LogicalParamsTypeIndex == 2; } }
		public bool? NoLogicalParameters { get { return !m_logicalParameters; } }
		private bool m_lnrShowLutContour;
		public bool? LnrShowLutContour
		{
			get
			{
				return m_lnrShowLutContour;
			}
			set
			{
				var nParams=value;
				if(m_lnrShowLutContour!=nParams){
					m_lnrShowLutContour = nParams.GetValueOrDefault();
					OnPropertyChanged("LnrShowLutContour");
				}
			}
		}

		private int m_logicalParamsTypeIndex;

		/// <summary>
		/// Does nothing unless logical mode is on. The width is scaled by the aspect ratio and
		/// truncated to long: radius X 100 with aspect 1.5 gives a bounding width of 300.
		/// </summary>
		void SetHWData()
		{
			if (m_logicalParameters)
			{
				LnrOptCenter_X.Value = Center_Slider_X.Value;
				LnrOptCenter_Y.Value = Center_Slider_Y.Value;
				BoundingRect_W.Value = (long)(Radius_Slider_X.Value * 2 * this.AspectRatioWidthDivHeight);
				BoundingRect_H.Value = Radius_Slider_Y.Value * 2;
			}
		}

		public int LogicalParamsTypeIndex
		{
			get { return m_logicalParamsTypeIndex; }
			// Runs on every assignment, even the same value. Order matters: SetLogicalData first
			// sets the sliders for the chosen preset, then SetHWData pushes them to the hardware
			// fields.
			set
			{
				m_logicalParamsTypeIndex = value; 
				SetLogicalData();
				GuiUpdate();
				SetHWData();
			}
		}

		/// <summary>
		/// Does nothing unless logical mode is on. An index other than 0, 1 or 2 leaves the sliders
		/// unchanged.
		/// </summary>
		public void SetLogicalData()
		{
			if (m_logicalParameters)
			{
				switch (LogicalParamsTypeIndex)
				{
					// Centers the sliders and sets both radii to half the image diagonal, with
					// width 1 and height 1/aspect. For aspect 4/3 the height is 0.75 and r =
					// sqrt(0.25 + 0.140625) = 0.625.
					case 1:
						{
							Center_Slider_X.ValueFractionDouble = .5;
							Center_Slider_Y.ValueFractionDouble = .5;
							double pWidth = 1;
							double pHeight = 1 / AspectRatioWidthDivHeight;
							double r = Math.Sqrt(Math.Pow(pWidth / 2, 2) + Math.Pow(pHeight / 2, 2));
							Radius_Slider_X.ValueFractionDouble = r;
							Radius_Slider_Y.ValueFractionDouble = r;
						}
						break;
					// Centers the sliders with height 1 and width 1/aspect, each divided by sqrt
					// 2. For aspect 4/3 this gives hr ≈ 0.530 and vr ≈ 0.707.
					case 0:
						{
							Center_Slider_X.ValueFractionDouble = .5;
							Center_Slider_Y.ValueFractionDouble = .5;
							double pWidth = 1 / AspectRatioWidthDivHeight;
							double pHeight = 1;
							double hr = pWidth / Math.Sqrt(2);
							double vr = pHeight / Math.Sqrt(2);
							Radius_Slider_X.ValueFractionDouble = hr;
							Radius_Slider_Y.ValueFractionDouble = vr;
						}
						break;
					// Reverses SetHWData: it reads the sliders back from the current hardware
					// center and bounding box, halving the box and removing the aspect scaling
					// from the width.
					case 2:
						Center_Slider_X.Value = LnrOptCenter_X.Value;
						Center_Slider_Y.Value = LnrOptCenter_Y.Value;
						Radius_Slider_X.Value = (long)(BoundingRect_W.Value / (2 * AspectRatioWidthDivHeight));
						Radius_Slider_Y.Value = BoundingRect_H.Value / 2;
						break;
				}
			}
		}
		#endregion
	}

}
