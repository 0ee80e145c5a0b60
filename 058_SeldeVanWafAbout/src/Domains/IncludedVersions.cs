using System.ComponentModel;

namespace SeldeVan.Waf.About.Domains
{
    /// <summary>The included-versions block of the About screen (databases and packages, one a line); filled after binding.</summary>
    public class IncludedVersions : INotifyPropertyChanged
    {
        private string includedVersionsAsString;

        public event PropertyChangedEventHandler PropertyChanged;

        public string IncludedVersionsAsString
        {
            get { return includedVersionsAsString; }
            set
            {
                includedVersionsAsString = value;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("IncludedVersionsAsString"));
                }
            }
        }
    }
}
