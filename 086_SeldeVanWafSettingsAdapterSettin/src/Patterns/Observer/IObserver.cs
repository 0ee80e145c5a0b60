namespace SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer
{
    /// <summary>
    /// Is told by the subjects it is attached to that they changed.
    /// </summary>
    public interface IObserver
    {
        void Update();
    }
}
