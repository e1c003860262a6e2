namespace ChromatixExtension.Modules.DualCamSync
{
    /// <summary>
    /// Names in the dual camera sync trigger tables, read through ToString(): the trigger array
    /// of the outlier distance and FCM weight blocks and the type of its second level elements.
    /// </summary>
    public enum ModOutlierDistanceV4TuningTriggerName
    {
        triggerData,
        moddualcamSyncV1Level2Type
    }

    /// <summary>
    /// Children of one trigger table entry.
    /// </summary>
    public enum ModOutlierDistanceV4TuningTriggerDataName
    {
        triggerPt,
        triggerData,
        data
    }
}
