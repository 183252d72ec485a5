/*
 * Holds LanguageType, whose values follow the main window's language list and the languageFiles
 * order in MainWindowCommand.
 */
namespace SyteVia.Models
{
    public class Constants
    {
        /// <summary>
        /// 语言类型，与主窗口语言列表的序号相同
        /// </summary>
        public enum LanguageType
        {
            EN = 0,
            DE = 1,
            FR = 2,
            NL = 3,
            PL = 4,
            JP = 5,
            CN = 6
        }
    }
}
