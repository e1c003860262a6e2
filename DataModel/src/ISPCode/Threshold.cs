namespace DataModel.ISPCode
{
    public enum Threshold
    {
        Y = 0,
        U = 1,
        V = 2,
        UV = 3,
        /// <summary>
        /// All (4) selects every channel and follows the single-channel values.
        /// </summary>
        All = 4,
        /// <summary>
        /// Light levels of the linear noise-reduction curves (ANR TF linear parameters).
        /// </summary>
        LowLight = 5,
        Bright = 6

    }
}
