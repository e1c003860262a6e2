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
        CameraPreview
    }
}
