/*
 * View model for the blend-factor settings of the current pass's region. Each parameter property
 * picks the luma or chroma field according to CurrFilter. The view model turns those fields into
 * slider arrays for charts, and can reset the HF and LF frequency tables to evenly spaced values.
 */
using DataModel;
using DataModel.Xml;
using System;
using System.Windows;
using TF;

namespace TfGui
{
	public class TfBlendFactorVM : PassesVMTf
	{
		/// <summary>
		/// Each of these properties calls GetRegion(CurrPass) again on every read, so changing the
		/// pass or filter changes which field is returned without any caching.
		/// </summary>
		public XmlWrapperFix A2Max => CurrFilter == DataModel.ISPCode.Filter.LUMA
			? GetRegion(CurrPass).a2_max_y : GetRegion(CurrPass).a2_max_c;

		public XmlWrapperFix A2Slope => CurrFilter == DataModel.ISPCode.Filter.LUMA
			? GetRegion(CurrPass).a2_slope_y : GetRegion(CurrPass).a2_slope_c;

		public XmlWrapperFix A2Min => CurrFilter == DataModel.ISPCode.Filter.LUMA
			? GetRegion(CurrPass).a2_min_y : GetRegion(CurrPass).a2_min_c;

		public XmlWrapperArrFix HFValues => CurrFilter == DataModel.ISPCode.Filter.LUMA
			? GetRegion(CurrPass).fs_to_a1_map_y_tab_0_fs_to_a1_map_y : GetRegion(CurrPass).fs_to_a1_map_c_tab_0_fs_to_a1_map_c;

		public XmlWrapperArrFix LFValues => CurrFilter == DataModel.ISPCode.Filter.LUMA
			? GetRegion(CurrPass).fs_to_a4_map_y_tab_0_fs_to_a4_map_y : GetRegion(CurrPass).fs_to_a4_map_c_tab_0_fs_to_a4_map_c;

		private bool m_sameBlendingFactor;
		public Visibility SameBlendingFactorVisibility => m_sameBlendingFactor ? Visibility.Collapsed : Visibility.Visible;

		public bool? SameBlendingFactor
		{
			get => m_sameBlendingFactor;
			set
			{
				// Both null and false are stored as false, so the checkbox's indeterminate state
				// acts as unchecked.
				m_sameBlendingFactor = (value == true);
				OnPropertyChanged(nameof(SameBlendingFactor));
				OnPropertyChanged(nameof(SameBlendingFactorVisibility));
			}
		}

		public TfBlendFactorVM(TFMainVM vm, Action guiRefresh) : base(vm, guiRefresh)
		{
		}

		/// <summary>
		/// Builds a 64-point curve that falls from max by slope/256 per step and is clamped at min.
		/// For example, min 0.25, max 1 and slope 32 give a step of 0.125, so the values are 1,
		/// 0.875, … and stay at 0.25 from index 6 on.
		/// </summary>
		public float[] Get2ChartSlidersValues()
		{
			var values = new float[64];
			var min = A2Min.ValueFractionDouble;
			var max = A2Max.ValueFractionDouble;
			var slope = A2Slope.ValueFractionDouble / 256;
			for (var i = 0; i < 64; ++i)
			{
				values[i] = (float)Math.Max(max - slope * i, min);
			}
			return values;
		}

		public float[] GetHFSlidersValues()
		{
			return GetSlidersValues(HFValues);
		}

		public float[] GetLFSlidersValues()
		{
			return GetSlidersValues(LFValues);
		}

		public float[] GetSlidersValues(XmlWrapperArrFix values)
		{
			var sliders = new float[values.ArrLength];
			for (var i = 0; i < sliders.Length; ++i)
			{
				sliders[i] = (float)values.GetValueFractionDouble(i);
			}
			return sliders;
		}

		public void ResetHFFreq()
		{
			ResetFreq(HFValues);
		}

		public void ResetLFFreq()
		{
			ResetFreq(LFValues);
		}

		/// <summary>
		/// Keeps the first and last entries and evenly spaces the rest between them. For example, 5
		/// entries from 0 to 1 become 0, 0.25, 0.5, 0.75, 1. The table needs at least two entries
		/// for the step to be finite.
		/// </summary>
		private void ResetFreq(XmlWrapperArrFix values)
		{
			var numberOfValues = values.ArrLength;
			var minVal = values.GetValueFractionDouble(0);
			var maxVal = values.GetValueFractionDouble(numberOfValues - 1);
			var difference = (maxVal - minVal) / (numberOfValues - 1);

			for (int i = 0; i < numberOfValues; ++i)
			{
				values.SetValueFractionDouble(i, difference * i + minVal);
			}
		}
	}
}
