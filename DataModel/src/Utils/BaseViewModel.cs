using System.ComponentModel;

namespace DataModel.Utils
{
    /// <summary>
    /// Base of the view models: tells bindings which property changed, or with Refresh that all
    /// of them did.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// An empty property name makes every binding on this view model read its value again.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
