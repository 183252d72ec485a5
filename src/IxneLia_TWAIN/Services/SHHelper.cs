namespace IxneLia_TWAIN.Services
{
    #region Struct and Enums

    public enum SHGFI : int
    {
        SHGFI_ICON = 0x100,
        SHGFI_LARGEICON = 0x0,
        SHGFI_USEFILEATTRIBUTES = 0x10
    }

    #endregion
}
