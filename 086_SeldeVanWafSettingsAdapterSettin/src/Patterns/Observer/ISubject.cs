namespace SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer
{
    /// <summary>
    /// An object whose observers are told (Update) when it changes.
    /// </summary>
    public interface ISubject
    {
        void Attach(IObserver observer);

        void Detach(IObserver observer);

        void Notify();
    }
}
