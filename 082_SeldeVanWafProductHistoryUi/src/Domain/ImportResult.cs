/*
 * Outcome of importing one file: the product it belongs to, a status, error flag, category and
 * text, and the work order numbers collected for it.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class ImportResult : Baf.Ui.Common.NotifyPropertyChanged
    {
        private string status;
        private List<string> workOrderNumbers;

        /// <summary>
        /// Only Status raises change notification, so it is the one field a bound view sees update
        /// live.
        /// </summary>
        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                this.RaisePropertyChanged<string>(() => Status);
            }
        }
        public string FileName { get; set; }
        public ProductIdentification Product { get; set; }
        public bool HasError { get; set; }
        public ErrorCategories ErrorCategories { get; set; }
        public string ErrorText { get; set; }
        public List<string> WorkOrderNumbers
        {
            get
            {
                // The list is created on first read and never replaced. With no setter, callers
                // add numbers to the list returned here.
                return workOrderNumbers ?? (workOrderNumbers = new List<string>());
            }
        }
    }
}
