/*
 * Bindable state for the login window where a scanner model is chosen: the window's label and
 * button texts, the list of model names and the selected index. Each setter raises PropertyChanged
 * under the property's name.
 */
using System.Collections.ObjectModel;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// 登录窗口：选择扫描仪型号
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        private string loginSyteViaLabelText;
        public string LoginSyteViaLabelText
        {
            get { return this.loginSyteViaLabelText; }
            set { this.loginSyteViaLabelText = value; OnPropertyChanged("LoginSyteViaLabelText"); }
        }

        private string loginSelectScannerTextBlackText;
        public string LoginSelectScannerTextBlackText
        {
            get { return this.loginSelectScannerTextBlackText; }
            set { this.loginSelectScannerTextBlackText = value; OnPropertyChanged("LoginSelectScannerTextBlackText"); }
        }

        private string loginOKButtonText;
        public string LoginOKButtonText
        {
            get { return this.loginOKButtonText; }
            set { this.loginOKButtonText = value; OnPropertyChanged("LoginOKButtonText"); }
        }

        private string loginCancelButtonText;
        public string LoginCancelButtonText
        {
            get { return this.loginCancelButtonText; }
            set { this.loginCancelButtonText = value; OnPropertyChanged("LoginCancelButtonText"); }
        }

        /// <summary>
        /// Starts empty. Items added to it notify through the collection itself, while replacing
        /// the whole collection raises PropertyChanged.
        /// </summary>
        private ObservableCollection<string> loginScannerNameList = new ObservableCollection<string>();
        public ObservableCollection<string> LoginScannerNameList
        {
            get { return this.loginScannerNameList; }
            set { this.loginScannerNameList = value; OnPropertyChanged("LoginScannerNameList"); }
        }

        /// <summary>
        /// Starts at -1, which is no index of the list, so nothing counts as chosen until a name is
        /// picked.
        /// </summary>
        private int scannerNameSelected = -1;
        public int ScannerNameSelected
        {
            get { return this.scannerNameSelected; }
            set { this.scannerNameSelected = value; OnPropertyChanged("ScannerNameSelected"); }
        }
    }
}
