namespace DataModel.ISPCode
{
    /// <summary>
    /// Processing pipelines a module may belong to.
    /// </summary>
    public enum IspPipelines
    {
        SW_CONTROL,
        BPS,
        IFE,
        IPE,
        // Named by the ANR/TF core as the pipeline holding the multi-frame (TF) stage; its folder
        // key is the upper-case name, as for the others (ProjectItemData.GetPipeline).
        CameraPreview,
        // Named by the EIS core: the pipeline holding the ICA (IDCGTM) module of the pre-pipe, and
        // the one holding the top EIS module; folder keys as above.
        PrePipe,
        Illumination
    }
}
