namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
    /// <summary>
    /// The freeze frames dialog of a DTC (resolved from the container).
    /// </summary>
    internal interface IFreezeFramesDialogView : IDialog
    {
    }
}
