namespace SyteVia.Services
{
    /// <summary>
    /// Send to 列表的序号
    /// </summary>
    public enum FileOperationEnum
    {
        /// <summary>
        /// Values are list positions; GetName turns each into the name
        /// FileOperationFactory.GetInstance switches on.
        /// </summary>
        FileOperation = 0,
        EMailOperation = 1,
        PrintApplication = 2,
        ApplicationPDF = 3,
        OCR = 4,
        FileOpenOperation = 5
    }

    /// <summary>
    /// 文件格式列表的序号
    /// </summary>
    public enum FormatEnum
    {
        /// <summary>
        /// Single and multi-page entries share an extension, so only the value tells the page
        /// layout apart.
        /// </summary>
        Jpeg = 0,
        Png = 1,
        Bmp = 2,
        SinglePageTif = 3,
        MultiPageTif = 4,
        SinglePagePDF = 5,
        MultiPagePDF = 6
    }

    /// <summary>
    /// OCR 格式列表的序号
    /// </summary>
    public enum OCROutputType
    {
        RTFPackage = 0,
        XSLX = 1,
        TXT = 2,
        SinglePDF = 3,
        MultipagePDF = 4
    }
}
