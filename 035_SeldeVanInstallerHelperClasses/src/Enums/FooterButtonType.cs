using System.ComponentModel;

namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// The footer buttons of a wizard view; the description is the button's caption (None: no button).
    /// </summary>
    public enum FooterButtonType
    {
        None = 0,
        [Description("Back")]
        Back,
        [Description("Next")]
        Next,
        [Description("Cancel")]
        Cancel,
        [Description("Cancel")]
        Cancel1,
        [Description("Finish")]
        Finish,
        [Description("OK")]
        Ok,
        [Description("Upload")]
        Upload
    }
}
