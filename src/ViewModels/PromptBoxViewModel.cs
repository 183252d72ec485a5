/*
 * Holds whether OK was pressed in the prompt box, raising PropertyChanged when it is set.
 */
namespace SyteVia.ViewModels
{
    /// <summary>
    /// 提示框：是否按下 OK
    /// </summary>
    public class PromptBoxViewModel : BaseViewModel
    {
        private bool oKOrCancelButton;
        public bool OKOrCancelButton
        {
            get { return this.oKOrCancelButton; }
            set { this.oKOrCancelButton = value; OnPropertyChanged("OKOrCancelButton"); }
        }
    }
}
