namespace SyteVia.Views
{
    /// <summary>
    /// ToneCurveSettingsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ToneCurveSettingsWindow
    {
        #region Constructor

        //构造
        public ToneCurveSettingsWindow()
        {
            InitializeComponent();
        }

        #endregion
    }
}
