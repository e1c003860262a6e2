/*
 * Exposes the inter-length control tuning values as slider bindings, one property per setting and
 * per pass (FULL, DC4, DC16 and DC64). Each getter asks the inherited GetRegion for that pass's
 * ANRCore data and returns the matching XmlWrapperFix member. Nothing is cached, so every read
 * reflects the region the model holds at that moment. The settings come in a luma set and a chroma
 * set, each with threshold modification scale, center and neighbours binarization minflatval, and
 * neighbours agreement sensitivity. Construction passes no refresh action to the base.
 */
using DataModel.Xml;
using DataViewModel.Modules;
using DataModel.ISPCode;


namespace AnrGui
{
    public class AnrInterLengthControlVM : PassesVMAnr
    {

        #region Slider Params

        #region InterLengthControl Thresholds Modification

        /// <summary>
        /// Reads the thr_modification_scale field of the luma input indication from the FULL
        /// region. There is no setter, so a slider can change the value only through the returned
        /// wrapper.
        /// </summary>
        public XmlWrapperFix LumaThrModificationScaleFullSlider
        {
            get
            {
                // If GetRegion yields null for a pass, this member access throws instead of
                // handing null to the binding.
                return GetRegion(Pass.FULL).inter_length_thr_modification_0_luma_input_indication_thr_modification_scale;
            }
        }

        

        /// <summary>
        /// Same field as the FULL property, taken from the DC4 region. The DC16 and DC64 versions
        /// differ only in the pass argument, so adding a pass means adding one property per
        /// setting.
        /// </summary>
        public XmlWrapperFix LumaThrModificationScaleDC4Slider
        {
            get
            {
                return GetRegion(Pass.DC4).inter_length_thr_modification_0_luma_input_indication_thr_modification_scale;
            }
        }

        

        public XmlWrapperFix LumaThrModificationScaleDC16Slider
        {
            get
            {
                return GetRegion(Pass.DC16).inter_length_thr_modification_0_luma_input_indication_thr_modification_scale;
            }
        }

        

        public XmlWrapperFix LumaThrModificationScaleDC64Slider
        {
            get
            {
                return GetRegion(Pass.DC64).inter_length_thr_modification_0_luma_input_indication_thr_modification_scale;
            }
        }

        #endregion

        #region InterLengthControl Filter

        /// <summary>
        /// Center binarization minflatval comes from the output indication group, not the thr
        /// modification group, so its ANRCore field carries a different prefix.
        /// </summary>
        public XmlWrapperFix LumaCenterBinarizationMinFlatValFullSlider
        {
            get
            {
                return GetRegion(Pass.FULL).inter_length_output_indication_0_luma_center_binarization_minflatval;
            }
        }

        public XmlWrapperFix LumaCenterBinarizationMinFlatValDC4Slider
        {
            get
            {
                return GetRegion(Pass.DC4).inter_length_output_indication_0_luma_center_binarization_minflatval;
            }
        }

        public XmlWrapperFix LumaCenterBinarizationMinFlatValDC16Slider
        {
            get
            {
                return GetRegion(Pass.DC16).inter_length_output_indication_0_luma_center_binarization_minflatval;
            }
        }

        public XmlWrapperFix LumaCenterBinarizationMinFlatValDC64Slider
        {
            get
            {
                return GetRegion(Pass.DC64).inter_length_output_indication_0_luma_center_binarization_minflatval;
            }
        }



        /// <summary>
        /// Neighbours counterpart of the center setting above. Each property names its pass and
        /// field explicitly, so a wrong pass or field in a copied getter still compiles; check both
        /// when editing.
        /// </summary>
        public XmlWrapperFix LumaNeighboursBinarizationMinFlatValFullSlider
        {
            get
            {
                return GetRegion(Pass.FULL).inter_length_output_indication_0_luma_neighbours_binarization_minflatval;
            }
        }

        public XmlWrapperFix LumaNeighboursBinarizationMinFlatValDC4Slider
        {
            get
            {
                return GetRegion(Pass.DC4).inter_length_output_indication_0_luma_neighbours_binarization_minflatval;
            }
        }

        public XmlWrapperFix LumaNeighboursBinarizationMinFlatValDC16Slider
        {
            get
            {
                return GetRegion(Pass.DC16).inter_length_output_indication_0_luma_neighbours_binarization_minflatval;
            }
        }

        public XmlWrapperFix LumaNeighboursBinarizationMinFlatValDC64Slider
        {
            get
            {
                return GetRegion(Pass.DC64).inter_length_output_indication_0_luma_neighbours_binarization_minflatval;
            }
        }



        /// <summary>
        /// Luma neighbours agreement sensitivity, one wrapper per pass. Because the region is
        /// looked up again on every read, a read after the model replaces its region data returns
        /// the new region's wrapper.
        /// </summary>
        public XmlWrapperFix LumaNeighboursAgreementSensitivityFullSlider
        {
            get
            {
                return GetRegion(Pass.FULL).inter_length_output_indication_0_luma_neighbours_agreement_sensitivity;
            }
        }

        public XmlWrapperFix LumaNeighboursAgreementSensitivityDC4Slider
        {
            get
            {
                return GetRegion(Pass.DC4).inter_length_output_indication_0_luma_neighbours_agreement_sensitivity;
            }
        }

        public XmlWrapperFix LumaNeighboursAgreementSensitivityDC16Slider
        {
            get
            {
                return GetRegion(Pass.DC16).inter_length_output_indication_0_luma_neighbours_agreement_sensitivity;
            }
        }

        public XmlWrapperFix LumaNeighboursAgreementSensitivityDC64Slider
        {
            get
            {
                return GetRegion(Pass.DC64).inter_length_output_indication_0_luma_neighbours_agreement_sensitivity;
            }
        }

        #endregion

        #region InterLengthControlChroma
        #region InterLengthControl Thresholds Modification


        /// <summary>
        /// The chroma set mirrors the luma set field for field, with chroma in place of luma in the
        /// member name, and keeps the same Full, DC4, DC16 and DC64 suffix order.
        /// </summary>
        public XmlWrapperFix ChromaThrModificationScaleFullSlider
        {
            get
            {
                return GetRegion(Pass.FULL).inter_length_thr_modification_0_chroma_input_indication_thr_modification_scale;
            }
        }

            public XmlWrapperFix ChromaThrModificationScaleDC4Slider
            {
                get
                {
                    return GetRegion(Pass.DC4).inter_length_thr_modification_0_chroma_input_indication_thr_modification_scale;
                }
            }

            public XmlWrapperFix ChromaThrModificationScaleDC16Slider
            {
                get
                {
                    return GetRegion(Pass.DC16).inter_length_thr_modification_0_chroma_input_indication_thr_modification_scale;
                }
            }

            public XmlWrapperFix ChromaThrModificationScaleDC64Slider
            {
                get
                {
                    return GetRegion(Pass.DC64).inter_length_thr_modification_0_chroma_input_indication_thr_modification_scale;
                }
            }
        
        #endregion
        #region InterLengthControl Filter

        
 
        /// <summary>
        /// Chroma center minflatval for each pass, read from the chroma output indication fields.
        /// </summary>
        public XmlWrapperFix ChromaCenterBinarizationMinFlatValFullSlider
        {
            get
            {
                return GetRegion(Pass.FULL).inter_length_output_indication_0_chroma_center_binarization_minflatval;
            }
        }

            public XmlWrapperFix ChromaCenterBinarizationMinFlatValDC4Slider
            {
                get
                {
                    return GetRegion(Pass.DC4).inter_length_output_indication_0_chroma_center_binarization_minflatval;
                }
            }

            public XmlWrapperFix ChromaCenterBinarizationMinFlatValDC16Slider
            {
                get
                {
                    return GetRegion(Pass.DC16).inter_length_output_indication_0_chroma_center_binarization_minflatval;
                }
            }

            public XmlWrapperFix ChromaCenterBinarizationMinFlatValDC64Slider
            {
                get
                {
                    return GetRegion(Pass.DC64).inter_length_output_indication_0_chroma_center_binarization_minflatval;
                }
            }



        /// <summary>
        /// Chroma neighbours minflatval; after its DC64 version come the four agreement sensitivity
        /// properties.
        /// </summary>
        public XmlWrapperFix ChromaNeighboursBinarizationMinFlatValFullSlider
        {
            get
            {
                return GetRegion(Pass.FULL).inter_length_output_indication_0_chroma_neighbours_binarization_minflatval;
            }
        }

            public XmlWrapperFix ChromaNeighboursBinarizationMinFlatValDC4Slider
            {
                get
                {
                    return GetRegion(Pass.DC4).inter_length_output_indication_0_chroma_neighbours_binarization_minflatval;
                }
            }

            public XmlWrapperFix ChromaNeighboursBinarizationMinFlatValDC16Slider
            {
                get
                {
                    return GetRegion(Pass.DC16).inter_length_output_indication_0_chroma_neighbours_binarization_minflatval;
                }
            }


            public XmlWrapperFix ChromaNeighboursBinarizationMinFlatValDC64Slider
            {
                get
                {
                    return GetRegion(Pass.DC64).inter_length_output_indication_0_chroma_neighbours_binarization_minflatval;
                }
            }

            /// <summary>
            /// Chroma agreement sensitivity for FULL, the first of the last four properties in this
            /// view model.
            /// </summary>
            public XmlWrapperFix ChromaNeighboursAgreementSensitivityFullSlider
            {
                get
                {
                    return GetRegion(Pass.FULL).inter_length_output_indication_0_chroma_neighbours_agreement_sensitivity;
                }
            }

            public XmlWrapperFix ChromaNeighboursAgreementSensitivityDC4Slider
            {
                get
                {
                    return GetRegion(Pass.DC4).inter_length_output_indication_0_chroma_neighbours_agreement_sensitivity;
                }
            }

            public XmlWrapperFix ChromaNeighboursAgreementSensitivityDC16Slider
            {
                get
                {
                    return GetRegion(Pass.DC16).inter_length_output_indication_0_chroma_neighbours_agreement_sensitivity;
                }
            }

            public XmlWrapperFix ChromaNeighboursAgreementSensitivityDC64Slider
            {
            
                get
                {
                    return GetRegion(Pass.DC64).inter_length_output_indication_0_chroma_neighbours_agreement_sensitivity;
                }
            }
            #endregion
            #endregion
        #endregion

        /// <summary>
        /// Passes null for the base's System.Action parameter, which PassesVMAnr names guiRefresh,
        /// so no refresh callback is supplied. The empty body adds no state beyond the base.
        /// </summary>
        public AnrInterLengthControlVM(ANRMainVM vm)
: base(vm, null)
        {
        }
    }
}
