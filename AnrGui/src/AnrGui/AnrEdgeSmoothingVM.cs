/*
 * Exposes the edge-smoothing settings of the FULL and DC4 passes to a WPF view without holding any
 * state of its own. Every getter fetches its wrapper again, so each read reflects the current
 * data. Slider inputs are wrapper objects taken from GetRegion, and on/off flags are wrapper
 * objects taken from GetReserve. Each flag is offered in three layers: an Xml property returns the
 * wrapper, a bool? property reads and writes its ValueBool, and a Foreground property maps that
 * same ValueBool to a brush.
 */
using System.Windows.Media;
using DataModel;
using ISPCode = DataModel.ISPCode;
using DataModel.Xml;
using RalnoZa;

namespace AnrGui
{
    /// <summary>
    /// Edge-smoothing panel that puts the full-size pass and the DC4 pass side by side, so every
    /// property names its pass outright and does not follow the current pass.
    /// </summary>
    public class AnrEdgeSmoothingVM : PassesVMAnr
    {
        /// <summary>
        /// These names match the nullable-bool and foreground properties below, so renaming one
        /// side breaks that pairing.
        /// </summary>
        private enum Keys
        {
            /// <summary>
            /// The first eight keys name the bool? flag properties, in the order luma smoothing,
            /// chroma smoothing, luma transition, chroma transition, with Full before DC4 each
            /// time.
            /// </summary>
            FullLumaSmoothing,
            DC4LumaSmoothing,
            FullChromaSmoothing,
            DC4ChromaSmoothing,
            FullLumaTransition,
            DC4LumaTransition,
            FullChromaTransition,
            DC4ChromaTransition,
            /// <summary>
            /// The last eight keys repeat the first eight with a Foreground suffix, so each brush
            /// key sits eight entries after the flag key it pairs with.
            /// </summary>
            FullLumaSmoothingForeground,
            DC4LumaSmoothingForeground,
            FullChromaSmoothingForeground,
            DC4ChromaSmoothingForeground,
            FullLumaTransitionForeground,
            DC4LumaTransitionForeground,
            FullChromaTransitionForeground,
            DC4ChromaTransitionForeground,
        }

        ///////////////////////////////////////////////////////////////////////////
        /// INPUTS:

        public XmlWrapperFix FullLumaBinarizationMinflatvalSlider
        {
            // The binarization, agreement and smoothing inputs come from the region data, while
            // the enable flags further down come from the reserve data.
            get { return GetRegion(ISPCode.Pass.FULL).luma_smoothing_treatment_0_edge_smoothing_binarization_minflatval; }
        }
        /// <summary>
        /// Reads the same region field as the Full slider above but from the DC4 pass, so the two
        /// sliders hold separate values and changing one leaves the other as it is.
        /// </summary>
        public XmlWrapperFix DC4LumaBinarizationMinflatvalSlider
        {
            get { return GetRegion(ISPCode.Pass.DC4).luma_smoothing_treatment_0_edge_smoothing_binarization_minflatval; }
        }

        /// <summary>
        /// Chroma has its own minflatval field, apart from the luma one, in each pass.
        /// </summary>
        public XmlWrapperFix FullChromaBinarizationMinflatvalSlider
        {
            get { return GetRegion(ISPCode.Pass.FULL).chroma_smoothing_treatment_0_edge_smoothing_binarization_minflatval; }
        }
        public XmlWrapperFix DC4ChromaBinarizationMinflatvalSlider
        {
            get { return GetRegion(ISPCode.Pass.DC4).chroma_smoothing_treatment_0_edge_smoothing_binarization_minflatval; }
        }

        /// <summary>
        /// The maxedgeval sliders follow the same Full/DC4 and luma/chroma split as the minflatval
        /// sliders.
        /// </summary>
        public XmlWrapperFix FullLumaBinarizationMaxedgevalSlider
        {
            get { return GetRegion(ISPCode.Pass.FULL).luma_smoothing_treatment_0_edge_smoothing_binarization_maxedgeval; }
        }
        public XmlWrapperFix DC4LumaBinarizationMaxedgevalSlider
        {
            get { return GetRegion(ISPCode.Pass.DC4).luma_smoothing_treatment_0_edge_smoothing_binarization_maxedgeval; }
        }

        public XmlWrapperFix FullChromaBinarizationMaxedgevalSlider
        {
            get { return GetRegion(ISPCode.Pass.FULL).chroma_smoothing_treatment_0_edge_smoothing_binarization_maxedgeval; }
        }
        public XmlWrapperFix DC4ChromaBinarizationMaxedgevalSlider
        {
            get { return GetRegion(ISPCode.Pass.DC4).chroma_smoothing_treatment_0_edge_smoothing_binarization_maxedgeval; }
        }

        /// <summary>
        /// The agreement-number sliders complete the region inputs, again one per pass and per
        /// channel.
        /// </summary>
        public XmlWrapperFix FullLumaSmoothingAgreementNumSlider
        {
            get { return GetRegion(ISPCode.Pass.FULL).luma_smoothing_treatment_0_edge_smoothing_agreement_number; }
        }
        public XmlWrapperFix DC4LumaSmoothingAgreementNumSlider
        {
            get { return GetRegion(ISPCode.Pass.DC4).luma_smoothing_treatment_0_edge_smoothing_agreement_number; }
        }

        public XmlWrapperFix FullChromaSmoothingAgreementNumSlider
        {
            get { return GetRegion(ISPCode.Pass.FULL).chroma_smoothing_treatment_0_edge_smoothing_agreement_number; }
        }
        public XmlWrapperFix DC4ChromaSmoothingAgreementNumSlider
        {
            get { return GetRegion(ISPCode.Pass.DC4).chroma_smoothing_treatment_0_edge_smoothing_agreement_number; }
        }

        ///////////////////////////////////////////////////////////////////////////
        /// COMPUTED VALUES:

        public XmlWrapperFix FullLumaSmoothingXml
        {
            // The enable flags are read from the reserve data. This panel only shows them through
            // the bool and brush properties.
            get { return GetReserve(ISPCode.Pass.FULL).luma_smoothing_treatment_0_enable_luma_edge_smoothing; }
        }
        /// <summary>
        /// The DC4 flag comes from the DC4 reserve data, so it can be enabled while the Full flag
        /// is off.
        /// </summary>
        public XmlWrapperFix DC4LumaSmoothingXml
        {
            get { return GetReserve(ISPCode.Pass.DC4).luma_smoothing_treatment_0_enable_luma_edge_smoothing; }
        }

        /// <summary>
        /// The chroma edge-smoothing flag is a separate reserve field from the luma one.
        /// </summary>
        public XmlWrapperFix FullChromaSmoothingXml
        {
            get { return GetReserve(ISPCode.Pass.FULL).chroma_smoothing_treatment_0_enable_chroma_edge_smoothing; }
        }
        public XmlWrapperFix DC4ChromaSmoothingXml
        {
            get { return GetReserve(ISPCode.Pass.DC4).chroma_smoothing_treatment_0_enable_chroma_edge_smoothing; }
        }

        /// <summary>
        /// The transition-smoothing flags are separate reserve fields from the edge-smoothing flags
        /// above.
        /// </summary>
        public XmlWrapperFix FullLumaTransitionXml
        {
            get { return GetReserve(ISPCode.Pass.FULL).luma_smoothing_treatment_0_enable_luma_transition_smoothing; }
        }
        public XmlWrapperFix DC4LumaTransitionXml
        {
            get { return GetReserve(ISPCode.Pass.DC4).luma_smoothing_treatment_0_enable_luma_transition_smoothing; }
        }

        public XmlWrapperFix FullChromaTransitionXml
        {
            get { return GetReserve(ISPCode.Pass.FULL).chroma_smoothing_treatment_0_enable_chroma_transition_smoothing; }
        }
        public XmlWrapperFix DC4ChromaTransitionXml
        {
            get { return GetReserve(ISPCode.Pass.DC4).chroma_smoothing_treatment_0_enable_chroma_transition_smoothing; }
        }

        /// <summary>
        /// The getter returns ValueBool directly, so it yields only true or false. A checkbox that
        /// sends null therefore reads back false after the setter runs, not an indeterminate state.
        /// </summary>
        public bool? FullLumaSmoothing
        {
            get { return FullLumaSmoothingXml.ValueBool; }
            // A null from a three-state checkbox is stored as false, so the stored flag is only
            // ever true or false.
            set { FullLumaSmoothingXml.ValueBool = value == true; }
        }
        /// <summary>
        /// Same rule as the Full flag: true stores true, while false and null both store false.
        /// </summary>
        public bool? DC4LumaSmoothing
        {
            get { return DC4LumaSmoothingXml.ValueBool; }
            set { DC4LumaSmoothingXml.ValueBool = value == true; }
        }

        /// <summary>
        /// The chroma flags write through to the chroma reserve wrappers in the same way.
        /// </summary>
        public bool? FullChromaSmoothing
        {
            get { return FullChromaSmoothingXml.ValueBool; }
            set { FullChromaSmoothingXml.ValueBool = value == true; }
        }
        public bool? DC4ChromaSmoothing
        {
            get { return DC4ChromaSmoothingXml.ValueBool; }
            set { DC4ChromaSmoothingXml.ValueBool = value == true; }
        }

        /// <summary>
        /// The transition flags use the same null-to-false rule as the smoothing flags.
        /// </summary>
        public bool? FullLumaTransition
        {
            get { return FullLumaTransitionXml.ValueBool; }
            set { FullLumaTransitionXml.ValueBool = value == true; }
        }
        public bool? DC4LumaTransition
        {
            get { return DC4LumaTransitionXml.ValueBool; }
            set { DC4LumaTransitionXml.ValueBool = value == true; }
        }

        /// <summary>
        /// Writing this property changes the same wrapper that FullChromaTransitionForeground
        /// reads.
        /// </summary>
        public bool? FullChromaTransition
        {
            get { return FullChromaTransitionXml.ValueBool; }
            set { FullChromaTransitionXml.ValueBool = value == true; }
        }
        public bool? DC4ChromaTransition
        {
            get { return DC4ChromaTransitionXml.ValueBool; }
            set { DC4ChromaTransitionXml.ValueBool = value == true; }
        }

        /// <summary>
        /// The brush is computed on each read from the same wrapper that the bool? property writes.
        /// It only refreshes in the view when the binding reads it again.
        /// </summary>
        public Brush FullLumaSmoothingForeground
        {
            // An enabled flag shows as a Lime label and a disabled one as a Tomato label. These
            // brushes raise no change notification of their own.
            get { return (FullLumaSmoothingXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }
        /// <summary>
        /// Each brush follows only its own pass and channel flag. For example, DC4 luma enabled
        /// with Full luma disabled shows Lime here and Tomato above.
        /// </summary>
        public Brush DC4LumaSmoothingForeground
        {
            get { return (DC4LumaSmoothingXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }

        /// <summary>
        /// The chroma smoothing brushes read the chroma reserve wrappers.
        /// </summary>
        public Brush FullChromaSmoothingForeground
        {
            get { return (FullChromaSmoothingXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }
        public Brush DC4ChromaSmoothingForeground
        {
            get { return (DC4ChromaSmoothingXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }

        /// <summary>
        /// The transition brushes mirror the transition flags with the same Lime and Tomato
        /// mapping.
        /// </summary>
        public Brush FullLumaTransitionForeground
        {
            get { return (FullLumaTransitionXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }
        public Brush DC4LumaTransitionForeground
        {
            get { return (DC4LumaTransitionXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }

        /// <summary>
        /// A false stored from a null checkbox value shows as Tomato, the same as an explicit
        /// false.
        /// </summary>
        public Brush FullChromaTransitionForeground
        {
            get { return (FullChromaTransitionXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }
        public Brush DC4ChromaTransitionForeground
        {
            // This is the last of the eight brushes, matching the last key in Keys.
            get { return (DC4ChromaTransitionXml.ValueBool ? Brushes.Lime : Brushes.Tomato); }
        }

        /// <summary>
        /// All state lives in the shared main view model, so the constructor has nothing extra to
        /// set up.
        /// </summary>
        public AnrEdgeSmoothingVM(ANRMainVM vm) : base(vm, null) { }
    }
}
