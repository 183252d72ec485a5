/*
 * Base for the view models: raises PropertyChanged so WPF bindings refresh.
 */
using System.ComponentModel;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// ViewModel 基类
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // Copied to a local so an unsubscribe between the check and the call cannot leave it
            // null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
