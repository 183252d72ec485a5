using System.Windows;
using SyteVia.Commands;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// Every backing field below is static, so all instances share the same texts, visibility and
    /// selections. PropertyChanged is raised only on the instance whose setter was called, so views
    /// bound to other instances are not refreshed.
    /// </summary>
    public class ToneCurveSettingsViewModel : BaseViewModel
    {
        #region 属性
        /// <summary>
        /// Tone Curve Setting 标题
        /// </summary>
        public string ToneCurveSettingsTitleText { set { toneCurveSettingsTitleText = value; OnPropertyChanged("ToneCurveSettingsTitleText"); } get { return toneCurveSettingsTitleText; } }

        /// <summary>
        /// Tone Curve Setting配置窗口字符串“Channel”
        /// </summary>
        public string ToneCurveSettingsChannelTextBlockText { get { return toneCurveSettingsChannelTextBlockText; } set { toneCurveSettingsChannelTextBlockText = value; OnPropertyChanged("ToneCurveSettingsChannelTextBlockText"); } }
        
        /// <summary>
        /// Tone Curve Setting输出标题字符串 
        /// </summary>
        public string ToneCurveSettingsOutputTextBlockText { get { return toneCurveSettingsOutputTextBlockText; } set { toneCurveSettingsOutputTextBlockText = value; OnPropertyChanged("ToneCurveSettingsOutputTextBlockText"); } }

        /// <summary>
        /// Tone Curve Setting 输入标题字符串 
        /// </summary>
        public string ToneCurveSettingsInputTextBlockText { get { return toneCurveSettingsInputTextBlockText; } set { toneCurveSettingsInputTextBlockText = value; OnPropertyChanged("ToneCurveSettingsInputTextBlockText"); } }
        
        /// <summary>
        /// Tone Curve Setting Reset按钮字符串
        /// </summary>
        public string ToneCurveSettingsResetButtonText { get { return toneCurveSettingsResetButtonText; } set { toneCurveSettingsResetButtonText = value; OnPropertyChanged("ToneCurveSettingsResetButtonText"); } }
        
        /// <summary>
        /// Tone Curve Setting Close按钮字符串
        /// </summary>
        public string ToneCurveSettingsCloseButtonText { get { return toneCurveSettingsCloseButtonText; } set { toneCurveSettingsCloseButtonText = value; OnPropertyChanged("ToneCurveSettingsCloseButtonText"); } }
        
        /// <summary>
        /// Tone Curve Setting X值输入框字符串
        /// </summary>
        public string ToneCurveSettingsXValueTextBoxText { get { return toneCurveSettingsXValueTextBoxText; } set { toneCurveSettingsXValueTextBoxText = value; OnPropertyChanged("ToneCurveSettingsXValueTextBoxText"); } }
        
        /// <summary>
        /// Tone Curve Setting Y值输入框字符串
        /// </summary>
        public string ToneCurveSettingsYValueTextBoxText  { get { return toneCurveSettingsYValueTextBoxText ; } set { toneCurveSettingsYValueTextBoxText = value; OnPropertyChanged("ToneCurveSettingsYValueTextBoxText"); } }

        /// <summary>
        /// Tone Curve Setting RGB通道字符串
        /// </summary>
        public string ToneCurveSettingsRGBComboBoxText { get { return toneCurveSettingsRGBComboBoxText; } set { toneCurveSettingsRGBComboBoxText = value; OnPropertyChanged("ToneCurveSettingsRGBComboBoxText"); } }
        
        /// <summary>
        /// Tone Curve Setting Red通道字符串
        /// </summary>
        public string ToneCurveSettingsRedComboBoxText { get { return toneCurveSettingsRedComboBoxText; } set { toneCurveSettingsRedComboBoxText = value; OnPropertyChanged("ToneCurveSettingsRedComboBoxText"); } }
        
        /// <summary>
        /// Tone Curve Setting Green通道字符串
        /// </summary>
        public string ToneCurveSettingGreenComboBoxText { get { return toneCurveSettingGreenComboBoxText; } set { toneCurveSettingGreenComboBoxText = value; OnPropertyChanged("ToneCurveSettingGreenComboBoxText"); } }
       
        /// <summary>
        /// Tone Curve Setting Blue通道字符串
        /// </summary>
        public string ToneCurveSettingBlueComboBoxText { get { return toneCurveSettingBlueComboBoxText; } set { toneCurveSettingBlueComboBoxText = value; OnPropertyChanged("ToneCurveSettingBlueComboBoxText"); } }

        /// <summary>
        /// Tone Curve Setting通道选择（选择彩色还是灰度）
        /// </summary>
        public int ToneCurveSettingSelectChannelComboBoxSelected {set { toneCurveSettingSelectChannelComboBoxSelected = value; OnPropertyChanged("ToneCurveSettingSelectChannelComboBoxSelected"); } get { return toneCurveSettingSelectChannelComboBoxSelected; } }
        
        /// <summary>
        /// Tone Curve Setting灰度隐藏和显示
        /// </summary>
        public Visibility ToneCurveSettingGaryGridVisibility { get { return toneCurveSettingGaryGridVisibility; } set { toneCurveSettingGaryGridVisibility = value; OnPropertyChanged("ToneCurveSettingGaryGridVisibility"); } }

        /// <summary>
        /// Tone Curve Setting彩色隐藏和显示
        /// </summary>
        public Visibility ToneCurveSettingRGBGridVisibility { set { toneCurveSettingRGBGridVisibility = value; OnPropertyChanged("ToneCurveSettingRGBGridVisibility"); } get { return toneCurveSettingRGBGridVisibility; } }

        /// <summary>
        /// Tone Curve Setting灰度
        /// </summary>
        public string ToneCurveSettingGrayComboBoxText { get { return toneCurveSettingGrayComboBoxText; } set { toneCurveSettingGrayComboBoxText = value; OnPropertyChanged("ToneCurveSettingGrayComboBoxText"); } }

        /// <summary>
        /// Tone Curve Setting灰度被选项
        /// </summary>
        public int ToneCurveSettingGrayComboBoxSelected { set { toneCurveSettingGrayComboBoxSelected = value; OnPropertyChanged("ToneCurveSettingGrayComboBoxSelected"); } get { return toneCurveSettingGrayComboBoxSelected; } }

        /// <summary>
        /// At start the colour grid is shown and the gray grid is hidden. Hidden, unlike Collapsed,
        /// still reserves layout space, so switching between the two does not shift the layout.
        /// </summary>
        private static Visibility toneCurveSettingGaryGridVisibility = Visibility.Hidden;
        private static Visibility toneCurveSettingRGBGridVisibility = Visibility.Visible;
        /// <summary>
        /// The gray combo text has a built-in default. The other texts stay null until something
        /// assigns them.
        /// </summary>
        private static string toneCurveSettingGrayComboBoxText = "Gary";

        #endregion
        #region 私有变量

        /// <summary>
        /// Tone Curve Setting 标题
        /// </summary>
        private static string toneCurveSettingsTitleText;

        /// <summary>
        /// Tone Curve Setting配置窗口字符串“Channel”
        /// </summary>
        private static string toneCurveSettingsChannelTextBlockText;

        /// <summary>
        /// Tone Curve Setting输出标题字符串 
        /// </summary>
        private static string toneCurveSettingsOutputTextBlockText;

        /// <summary>
        /// Tone Curve Setting 输入标题字符串 
        /// </summary>
        private static string toneCurveSettingsInputTextBlockText;

        /// <summary>
        /// Tone Curve Setting Reset按钮字符串
        /// </summary>
        private static string toneCurveSettingsResetButtonText;

        /// <summary>
        /// Tone Curve Setting Close按钮字符串
        /// </summary>
        private static string toneCurveSettingsCloseButtonText;

        /// <summary>
        /// Tone Curve Setting X值输入框字符串
        /// </summary>
        private static string toneCurveSettingsXValueTextBoxText;

        /// <summary>
        /// Tone Curve Setting Y值输入框字符串
        /// </summary>
        private static string toneCurveSettingsYValueTextBoxText;

        /// <summary>
        /// Tone Curve Setting RGB通道字符串
        /// </summary>
        private static string toneCurveSettingsRGBComboBoxText;

        /// <summary>
        /// Tone Curve Setting Red通道字符串
        /// </summary>
        private static string toneCurveSettingsRedComboBoxText;

        /// <summary>
        /// Tone Curve Setting Green通道字符串
        /// </summary>
        private static string toneCurveSettingGreenComboBoxText;

        /// <summary>
        /// Tone Curve Setting Blue通道字符串
        /// </summary>
        private static string toneCurveSettingBlueComboBoxText;

        /// <summary>
        /// Tone Curve Setting通道选择（选择彩色还是灰度）
        /// </summary>
        private static int toneCurveSettingSelectChannelComboBoxSelected;

        /// <summary>
        /// Tone Curve Setting灰度被选项
        /// </summary>
        private static int toneCurveSettingGrayComboBoxSelected;
        #endregion
    }
}
