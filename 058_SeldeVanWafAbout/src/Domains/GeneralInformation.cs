using System.ComponentModel;

namespace SeldeVan.Waf.About.Domains
{
    /// <summary>The general block of the About screen (product, version, user, database, updates); filled after binding.</summary>
    public class GeneralInformation : INotifyPropertyChanged
    {
        private string generalInfoAsString;
        private bool isFeatureBuild;

        public event PropertyChangedEventHandler PropertyChanged;

        public string GeneralInfoAsString
        {
            get { return generalInfoAsString; }
            set { generalInfoAsString = value; OnPropertyChanged("GeneralInfoAsString"); }
        }

        public bool IsFeatureBuild
        {
            get { return isFeatureBuild; }
            set { isFeatureBuild = value; OnPropertyChanged("IsFeatureBuild"); }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
