using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace xmlheader_fensalix_ipe_main {
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  public class anr10_rgn_dataTypeChroma_filter_extension {
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_override_detail_condition_chromaticity_thr median_detect_override_detail_condition_chromaticity_thrField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_override_detail_condition_y_max_derivative_thr median_detect_override_detail_condition_y_max_derivative_thrField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_corner_detail_sensitivity_y median_detect_corner_detail_sensitivity_yField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_corner_detail_sensitivity_uv median_detect_corner_detail_sensitivity_uvField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_triple_chromaticities_detail_thr_up_down median_detect_triple_chromaticities_detail_thr_up_downField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_triple_chromaticities_detail_thr_external median_detect_triple_chromaticities_detail_thr_externalField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_isotropic_self_decision_enforce_detail median_detect_isotropic_self_decision_enforce_detailField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_isotropic_neighbors_detail_sensitivity median_detect_isotropic_neighbors_detail_sensitivityField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_isotropic_neighbors_detail_sensitivity_far_scale median_detect_isotropic_neighbors_detail_sensitivity_far_scaleField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_directional_self_decision_enforce_detail median_detect_directional_self_decision_enforce_detailField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_directional_neighbors_detail_sensitivity median_detect_directional_neighbors_detail_sensitivityField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_directional_neighbors_detail_sensitivity_far_scale median_detect_directional_neighbors_detail_sensitivity_far_scaleField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionBilateral_decision_minimalsize bilateral_decision_minimalsizeField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionBilateral_filtersize bilateral_filtersizeField;
    
    private anr10_rgn_dataTypeChroma_filter_extensionChroma_flat_indication_extension_threshold_9x9 chroma_flat_indication_extension_threshold_9x9Field;
    
    private anr10_rgn_dataTypeChroma_filter_extensionChroma_flat_indication_extension_threshold_11x11 chroma_flat_indication_extension_threshold_11x11Field;
    
    private anr10_rgn_dataTypeChroma_filter_extensionChroma_grey_indication_extension_threshold_9x9 chroma_grey_indication_extension_threshold_9x9Field;
    
    private anr10_rgn_dataTypeChroma_filter_extensionChroma_grey_indication_extension_threshold_11x11 chroma_grey_indication_extension_threshold_11x11Field;
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_override_detail_condition_chromaticity_thr median_detect_override_detail_condition_chromaticity_thr {
      get {
        return this.median_detect_override_detail_condition_chromaticity_thrField;
      }
      set {
        this.median_detect_override_detail_condition_chromaticity_thrField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_override_detail_condition_y_max_derivative_thr median_detect_override_detail_condition_y_max_derivative_thr {
      get {
        return this.median_detect_override_detail_condition_y_max_derivative_thrField;
      }
      set {
        this.median_detect_override_detail_condition_y_max_derivative_thrField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_corner_detail_sensitivity_y median_detect_corner_detail_sensitivity_y {
      get {
        return this.median_detect_corner_detail_sensitivity_yField;
      }
      set {
        this.median_detect_corner_detail_sensitivity_yField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_corner_detail_sensitivity_uv median_detect_corner_detail_sensitivity_uv {
      get {
        return this.median_detect_corner_detail_sensitivity_uvField;
      }
      set {
        this.median_detect_corner_detail_sensitivity_uvField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_triple_chromaticities_detail_thr_up_down median_detect_triple_chromaticities_detail_thr_up_down {
      get {
        return this.median_detect_triple_chromaticities_detail_thr_up_downField;
      }
      set {
        this.median_detect_triple_chromaticities_detail_thr_up_downField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_triple_chromaticities_detail_thr_external median_detect_triple_chromaticities_detail_thr_external {
      get {
        return this.median_detect_triple_chromaticities_detail_thr_externalField;
      }
      set {
        this.median_detect_triple_chromaticities_detail_thr_externalField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_isotropic_self_decision_enforce_detail median_detect_isotropic_self_decision_enforce_detail {
      get {
        return this.median_detect_isotropic_self_decision_enforce_detailField;
      }
      set {
        this.median_detect_isotropic_self_decision_enforce_detailField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_isotropic_neighbors_detail_sensitivity median_detect_isotropic_neighbors_detail_sensitivity {
      get {
        return this.median_detect_isotropic_neighbors_detail_sensitivityField;
      }
      set {
        this.median_detect_isotropic_neighbors_detail_sensitivityField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_isotropic_neighbors_detail_sensitivity_far_scale median_detect_isotropic_neighbors_detail_sensitivity_far_scale {
      get {
        return this.median_detect_isotropic_neighbors_detail_sensitivity_far_scaleField;
      }
      set {
        this.median_detect_isotropic_neighbors_detail_sensitivity_far_scaleField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_directional_self_decision_enforce_detail median_detect_directional_self_decision_enforce_detail {
      get {
        return this.median_detect_directional_self_decision_enforce_detailField;
      }
      set {
        this.median_detect_directional_self_decision_enforce_detailField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_directional_neighbors_detail_sensitivity median_detect_directional_neighbors_detail_sensitivity {
      get {
        return this.median_detect_directional_neighbors_detail_sensitivityField;
      }
      set {
        this.median_detect_directional_neighbors_detail_sensitivityField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionMedian_detect_directional_neighbors_detail_sensitivity_far_scale median_detect_directional_neighbors_detail_sensitivity_far_scale {
      get {
        return this.median_detect_directional_neighbors_detail_sensitivity_far_scaleField;
      }
      set {
        this.median_detect_directional_neighbors_detail_sensitivity_far_scaleField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionBilateral_decision_minimalsize bilateral_decision_minimalsize {
      get {
        return this.bilateral_decision_minimalsizeField;
      }
      set {
        this.bilateral_decision_minimalsizeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionBilateral_filtersize bilateral_filtersize {
      get {
        return this.bilateral_filtersizeField;
      }
      set {
        this.bilateral_filtersizeField = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionChroma_flat_indication_extension_threshold_9x9 chroma_flat_indication_extension_threshold_9x9 {
      get {
        return this.chroma_flat_indication_extension_threshold_9x9Field;
      }
      set {
        this.chroma_flat_indication_extension_threshold_9x9Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionChroma_flat_indication_extension_threshold_11x11 chroma_flat_indication_extension_threshold_11x11 {
      get {
        return this.chroma_flat_indication_extension_threshold_11x11Field;
      }
      set {
        this.chroma_flat_indication_extension_threshold_11x11Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionChroma_grey_indication_extension_threshold_9x9 chroma_grey_indication_extension_threshold_9x9 {
      get {
        return this.chroma_grey_indication_extension_threshold_9x9Field;
      }
      set {
        this.chroma_grey_indication_extension_threshold_9x9Field = value;
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public anr10_rgn_dataTypeChroma_filter_extensionChroma_grey_indication_extension_threshold_11x11 chroma_grey_indication_extension_threshold_11x11 {
      get {
        return this.chroma_grey_indication_extension_threshold_11x11Field;
      }
      set {
        this.chroma_grey_indication_extension_threshold_11x11Field = value;
      }
    }
  }
}
