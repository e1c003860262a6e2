namespace DataModel.Simulator
{
    /// <summary>
    /// A view that is capable of displaying an IDC image
    /// </summary>
    public interface IDCImageViewer
    {
        /// <summary>
        /// Hands the view the image view model to display.
        /// </summary>
        void SetDCImageVM(IDCImageVM dcImageViewModel);
    }
}
