/*
 * Collects labels that were saved but never printed and prints the ones the user has ticked. The
 * list is built once, on first read of Labels, from XML files in the local save folder followed by
 * labels from the tool adapter. Each source traps its own failure, so one can still fill the list
 * when the other breaks. Printing shares a single print dialog across all selected labels. It then
 * drops the cached list and raises a change so the view reloads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.PrintEngineLabel.Ui.Common.Configuration;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Vcads;
using SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.ViewModel
{
    public class UnprintedLabelsViewModel : NotifyPropertyChanged, IUnprintedLabelsViewModel
    {
        protected IProductAdapter ProductAdapter { get; set; }
        protected IProductHistoryAdapter SessionLogAdapter { get; set; }
        protected IVcadsAdapter VcadsAdapter { get; set; }

        private List<ILabel> labels;
        private ILabelFactory labelFactory = null;

        /// <summary>
        /// Gets all un-printed labels.
        /// </summary>
        public IList<ILabel> Labels
        {
            get
            {
                // The null check caches the list; Refresh sets it back to null to force a reload
                // on the next read.
                if (labels == null)
                {
                    labels = new List<ILabel>();
                    labels.AddRange(GetStoredTea2PlusLabels());
                    labels.AddRange(GetStoredTea2Labels());
                }
                return labels;
            }
        }

        /// <summary>
        /// Gets all selected labels.
        /// </summary>
        public IList<ILabel> SelectedLabels
        {
            // Rebuilt on every read by filtering the cached list on IsSelected, so it reflects
            // ticks made since the last read; the first read also triggers loading.
            get { return Labels.Where(l => l.IsSelected).ToList(); }
        }

        public bool UseDefaultPrinterSettings { get; set; }

        /// <summary>
        /// Allows you to change the default ILabelFactory.
        /// </summary>
        public ILabelFactory LabelFactory
        {
            get { return labelFactory ?? (labelFactory = new LabelFactory()); }
            set { labelFactory = value; }
        }

        private DelegateCommand printCommand = null;
        public ICommand PrintCommand
        {
            get
            {
                if (printCommand == null)
                {
                    printCommand = new DelegateCommand(Print, CanPrint);
                }
                return printCommand;
            }
        }

        public UnprintedLabelsViewModel(IProductAdapter productAdapter, IProductHistoryAdapter sessionLogAdapter,
            IVcadsAdapter vcadsAdapter)
        {
            if (productAdapter == null) throw new ArgumentNullException("productAdapter");
            if (sessionLogAdapter == null) throw new ArgumentNullException("sessionLogAdapter");
            if (vcadsAdapter == null) throw new ArgumentNullException("vcadsAdapter");

            ProductAdapter = productAdapter;
            SessionLogAdapter = sessionLogAdapter;
            VcadsAdapter = vcadsAdapter;
        }

        public void Print()
        {
            Tracer.TraceVerboseEntered();
            
            // Print is public and callable outside the command, so the guard rejects a call with
            // nothing selected.
            if (CanPrint() == false)
            {
                throw new InvalidOperationException("Cannot call method at the given time.");
            }

            var dialog = new PrintDialog();
            if (UseDefaultPrinterSettings == false)
            {
                var printResult = dialog.ShowDialog();
                if (printResult != true)
                {
                    return;
                }
            }

            // Each label prints independently: with three selected labels where the second fails,
            // the failure is traced and the first and third still print.
            foreach (ILabel label in SelectedLabels)
            {
                try
                {
                    label.PrintDialog = dialog;
                    label.Print();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }

            // Runs even when some labels failed, so the reloaded list shows whatever the sources
            // now report.
            Refresh();

            Tracer.TraceVerboseLeaving();
        }

        private bool CanPrint()
        {
            return SelectedLabels != null && SelectedLabels.Count() > 0;
        }

        private IEnumerable<ILabel> GetStoredTea2PlusLabels()
        {
            Tracer.TraceVerboseEntered();

            IList<ILabel> labels = new List<ILabel>();
            try
            {
                string saveFolder = LocationHelper.GetSaveFolder();
                // Each saved label is one .xml file, loaded by its name without folder or
                // extension, so abc.xml loads as abc.
                string[] filePaths = Directory.GetFiles(saveFolder, "*.xml");
                foreach (string filePath in filePaths)
                {
                    ITea2PlusLabel label = LabelFactory.CreateTea2PlusLabel(ProductAdapter, SessionLogAdapter);
                    label.Load(Path.GetFileNameWithoutExtension(filePath));
                    labels.Add(label);
                }
            }
            catch
            {
                // Any failure, such as a missing folder or a file that won't load, ends the scan
                // but keeps the labels already added; with three files where the second fails,
                // only the first is returned.
                Tracer.TraceError("Failed to retrieve TEA2+ engine labels.");
            }

            Tracer.TraceVerboseLeaving();

            return labels;
        }

        private IEnumerable<ILabel> GetStoredTea2Labels()
        {
            Tracer.TraceVerboseEntered();

            IList<ILabel> labels;
            try
            {
                labels = VcadsAdapter.GetUnprintedLabels();
            }
            catch (Exception ex)
            {
                Tracer.TraceError("Failed to retrieved stored TEA2 engine labels.");
                Tracer.TraceException(ex);
                // An empty list on failure keeps a tool outage from hiding the locally stored
                // labels.
                labels = new List<ILabel>();
            }

            Tracer.TraceVerboseLeaving();

            return labels;
        }

        private void Refresh()
        {
            Tracer.TraceVerboseEntered();

            // Clearing the cache before raising the change makes the binding's re-read load fresh
            // data instead of the old list.
            labels = null;
            RaisePropertyChanged(() => Labels);

            Tracer.TraceVerboseLeaving();
        }
    }
}
