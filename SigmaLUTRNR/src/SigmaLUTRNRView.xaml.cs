/*
 * A WPF window shows a raw image next to either a sigma lookup-table chart or a radius grid with a
 * slider, and its tabs switch between the two. Image paths set through the properties, or images
 * loaded through the image view, are routed by whichever tab is selected. On the RNR tab each load
 * also redraws the radius overlay from the model's radii. The constructor must run first: it swaps
 * the view's open-button handler for a pipeline-based loader and creates the model that Calculate,
 * the slider and the getters read.
 */
using RalnoZa;
using ChromatixFramework;
using RALNOZA.WPF.Controls;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SigmaLUTRNR
{
	public partial class SigmaLUTRNRView : QWindow
	{
		private SigmaLUTRNRModel m_model;
		private string m_SigmaLUTImageFilePath;
		private string m_RNRImageFilePath;
		private ISPBlockModule m_ispModule;
		private Parameter m_currentRegion;

		/// <summary>
		/// The path is stored even when the Sigma tab is not selected, but the image is loaded only
		/// when that tab is selected, the file exists and the load returns an image. It is loaded
		/// with the sensor data the constructor gave the image view.
		/// </summary>
		public string SigmaLUTImageFilePath
		{
			get { return m_SigmaLUTImageFilePath; }
			set
			{
				m_SigmaLUTImageFilePath = value;
				if (TabSigma.IsSelected)
				{
					if (!string.IsNullOrEmpty(m_SigmaLUTImageFilePath) && File.Exists(m_SigmaLUTImageFilePath))
					{
						var ci = ChromatixImage.Load(m_SigmaLUTImageFilePath, imageView.SensorData, ImageDataFormat.RawPacked, true);
						if (ci != null)
						{
							var cid = ci.GetFirstChromatixImageData();
							imageView.ImageData = cid;
						}
					}
				}
			}
		}

		/// <summary>
		/// Works like the Sigma path setter, but after loading it also switches to the MCCR marker
		/// and redraws the radius overlay.
		/// </summary>
		public string RNRImageFilePath
		{
			get { return m_RNRImageFilePath; }
			set
			{
				m_RNRImageFilePath = value;
				if (TabRNR.IsSelected)
				{
					if (!string.IsNullOrEmpty(m_RNRImageFilePath) && File.Exists(m_RNRImageFilePath))
					{
						ChromatixImage ci = ChromatixImage.Load(m_RNRImageFilePath, imageView.SensorData, ImageDataFormat.RawPacked, true);
						if (ci != null)
						{
							var cid = ci.GetFirstChromatixImageData();
							imageView.ImageData = cid;
							imageView.Marker = ImageMarkerType.MCCR;
							DrawRCC();
						}
					}
				}
			}
		}

		/// <summary>
		/// If showSigmaLUT is false, the Sigma tab and the Calculate button are hidden and the RNR
		/// tab is selected. If radii is null, the RNR tab is hidden. When isFirstRadiusZero is set,
		/// the slider starts from the second entry: radii {0, 12, 30} gives 12.
		/// </summary>
		public SigmaLUTRNRView(SensorData sd, bool showSigmaLUT, Parameter radii, uint radiiCount, ISPBlockModule ispModule, Parameter currentRegion, bool isFirstRadiusZero = true)
		{
			InitializeComponent();
            if (showSigmaLUT)
            {
                buttonCalculate.Visibility = Visibility.Visible;
            }
            else
            {
                buttonCalculate.Visibility = Visibility.Collapsed;
                TabSigma.Visibility = Visibility.Collapsed;
                TabRNR.IsSelected = true;
            }

            // The view's own open handler is removed so that only this window's pipeline loader
            // runs on click.
            imageView.OpenButton.Click -= imageView.OpenButton_Click;
            imageView.OpenButton.Click += ImageView_OpenButton_Click;
            imageView.ImageLoaded += ImageView_ImageLoaded;
            imageView.SensorData = sd;

			if (radii == null)
			{
				TabRNR.Visibility = Visibility.Hidden;
			}
			else
			{
				ParameterGrid.Parameter = radii;
				if (isFirstRadiusZero)
				{
					radiusSlider.Value = (float)radii[1].Value;
				}
				else
				{
					radiusSlider.Value = (float)radii[0].Value;
				}
			}

			m_ispModule = ispModule;
			m_currentRegion = currentRegion;
			// The model starts with no LUT and a sigma of 0, so the DrawChart call below draws
			// nothing unless the model already exposes a LUT.
			m_model = new SigmaLUTRNRModel(null, 0.0f, radii, radiiCount, isFirstRadiusZero);
			this.DataContext = m_model;
			DrawChart();
		}

		~SigmaLUTRNRView()
		{
			imageView.ImageLoaded -= ImageView_ImageLoaded;
		}

		/// <summary>
		/// For ABF, HNR and RNR, the preview is loaded through the pipeline's BLS block and, if it
		/// is a Chromatix image, run through that block's simulation. WB loads a Bayer bitmap
		/// through its own module. Any other block ID leaves ciSimulated null, so the method only
		/// resets the cursor.
		/// </summary>
		private void ImageView_OpenButton_Click(object sender, RoutedEventArgs e)
		{
			ChromatixImage ci = null;
			ChromatixImage ciSimulated = null;
			Cursor = Cursors.Wait;
			string filePath = null;
			bool previewImageFileLoadFailed = false;
			switch (m_ispModule.Property.ID)
			{
				case ISPBlockID.ABF:
				case ISPBlockID.HNR:
				case ISPBlockID.RNR:
					// load the preview image
					ISPBlockModule BLSM = m_ispModule.GetISPBlock(m_ispModule.Pipeline, ISPBlockID.BLS);
					if (BLSM != null)
					{
						ci = BLSM.Service.ISP.loadImage(BLSM, ImageFileFormat.Chromatix_Image, ImageType.Preview, m_currentRegion, true, false, false, ImageDataFormat.RawPacked);
						if (ci != null && (ci.FileFormat == ImageFileFormat.Chromatix_Image || ci.FileFormat == ImageFileFormat.Chromatix_Header_And_Data))
						{
							ciSimulated = BLSM.SetupAndRunSimulation(ci, m_currentRegion, true);
						}
						else
						{
							ciSimulated = ci;
						}
					}
					break;
				case ISPBlockID.WB:
					ci = m_ispModule.Service.ISP.loadImage(m_ispModule, ImageFileFormat.Bayer_Bitmap, ImageType.Preview, m_currentRegion, true, false, false, ImageDataFormat.RawPacked);
					if (ci != null && (ci.FileFormat == ImageFileFormat.Chromatix_Image || ci.FileFormat == ImageFileFormat.Chromatix_Header_And_Data))
					{
						ciSimulated = m_ispModule.SetupAndRunSimulation(ci, m_currentRegion, true);
					}
					else if (ci != null)
					{
						ciSimulated = ci;
					}
					break;
			}

			if (ciSimulated != null)
			{
				// Only the first image data of the result is shown.
				imageView.ImageData = ciSimulated?.First;
				if (imageView.ImageData != null)
				{
					// The loaded handler is called here so the tab-specific marker and overlay are
					// applied to this image.
					ImageView_ImageLoaded(imageView);
				}
                else if (!previewImageFileLoadFailed)
				{
					Message.Show("Failed to load image file: " + filePath);
				}
			}
			Cursor = null;
		}

		private void ImageView_ImageLoaded(object sender)
		{
			if (TabRNR.IsSelected)
			{
				// The backing fields are assigned rather than the properties, so the setters do
				// not reload the file a second time.
				this.m_RNRImageFilePath = imageView.FilePath;
				imageView.Marker = ImageMarkerType.MCCR;
				DrawRCC();
			}
			else if(TabSigma.IsSelected)
			{
				this.m_SigmaLUTImageFilePath = imageView.FilePath;
			}
		}

		public void SetSigmaLUT(float[] sigmaLUT, float centerNoiseSigma)
		{
			if (m_model != null)
			{
				m_model.CenterNoiseSigma = centerNoiseSigma;
				m_model.SetSigmaLUT(sigmaLUT);
			}
		}

		public float[] GetRadii()
		{
			if(m_model == null)
				return null;
			return m_model.GetRadii();
		}

		public float[] GetSigmaLUT()
		{
			if (m_model == null)
				return null;
			return m_model.LUT;
		}

		public float GetCenterNoiseSigma()
		{
			// float.MinValue tells callers that no model exists.
			if (m_model == null)
				return float.MinValue;
			return m_model.CenterNoiseSigma;
		}

		private void buttonCalculate_Click(object sender, RoutedEventArgs e)
		{
			this.Cursor = Cursors.Wait;
			// The calculation uses whatever image is currently displayed, and the chart is redrawn
			// only when Calculate reports success.
			ChromatixImageData cid = imageView.ImageData;
			if (m_model.Calculate(cid))
			{
				DrawChart();
			}
			this.Cursor = null;
		}

		private void radiusSlider_ValueChanged(object sender, EventArgs e)
		{
			if (m_model != null)
			{
				// The overlay is redrawn only when SetRNR returns true.
				if (m_model.SetRNR((float)radiusSlider.Value))
				{
					DrawRCC();
				}
			}
		}

		private void DrawChart()
		{
			if (m_model == null || m_model.LUT == null)
				return;

			sigmaLUTChartControl.ClearLines();
			ChartLine cl = sigmaLUTChartControl.AddLine(LineType.Curve, QCColors.Blue, QCColors.Green, "Sigma LUT", MarkerType.None, 0, null, false);
			cl.AddPoints(null, m_model.LUT, null, null, false, true);
			sigmaLUTChartControl.Refresh();
		}

		private void DrawRCC()
		{
			ChromatixImageData cid = imageView.ImageData;
			if (cid != null)
			{
				// The overlay is updated with the model's current radii. It is skipped when no
				// image or no overlay is present.
				if(cid.RCC != null)
					cid.RCC.Update(GetRadii());
			}
		}

		private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectionChanged is a routed event that bubbles up from nested selectors, so only
			// events whose source is a TabControl are handled.
			if (e.Source is TabControl)
			{
				if (TabRNR.IsSelected)
				{
					buttonCalculate.Visibility = Visibility.Collapsed;
					imageView.Marker = ImageMarkerType.MCCR;
					DrawRCC();
				}
				else if (TabSigma.IsSelected)
				{
					buttonCalculate.Visibility = Visibility.Visible;
					imageView.Marker = ImageMarkerType.None;
				}
			}
		}
	}
}
