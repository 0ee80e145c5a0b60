/*
 * Settings model for central communication that lazily holds one DialUpLocation, refreshes it on
 * demand and announces the refresh as a property change; ApplyChanges only traces and reports
 * success, and Cancel only traces.
 */
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Entities;
using SeldeVan.Waf.Settings.Common;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Models
{
    internal class CentralCommunicationSettingsModel : NotifyPropertyChanged, ICentralCommunicationSettingsModel
    {
        #region Fields
        private DialUpLocation dialUpLocation;
        #endregion Fields

        #region Constructors & Destructor
        public CentralCommunicationSettingsModel()
        {

        }
        #endregion Constructors & Destructor

        #region ICentralCommunicationSettingsModel Members
        public DialUpLocation DialUpLocation
        {
            get
            {
                // Created on first read, so the property never returns null and every later read
                // shares the same instance.
                if (dialUpLocation == null)
                {
                    dialUpLocation = new DialUpLocation();
                }
                return dialUpLocation;
            }
        }

        public bool ApplyChanges()
        {
            Tracer.TraceVerbose("Executed");

            return true;
        }

        public void Cancel()
        {
            Tracer.TraceVerbose("Executed");
        }

        public void RefreshDialUpLocation()
        {
            this.DialUpLocation.Refresh();
            // The instance is refreshed in place, so the change is announced for the same
            // reference that bindings already hold.
            RaisePropertyChanged(() => this.DialUpLocation);
        }
        #endregion ICentralCommunicationSettingsModel Members
    }
}
