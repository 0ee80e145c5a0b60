/*
 * Prints a label image that the diagnostic service renders for one chassis. Print asks the
 * attached VcadsAdapter for the image path of this chassis and keeps it in Location. It then runs
 * a System.Drawing PrintDocument: the PrintPage handler draws that metafile and the EndPrint
 * handler deletes the file. Printer choice comes from a WPF PrintDialog, whose queue and ticket
 * are first translated into System.Drawing PrinterSettings. VcadsAdapter must be set before Print
 * is called; the adapter that creates these labels assigns itself.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels
{
    /// <summary>
    /// Encapsulates an Tea2 engine label.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Don't want to handle the dispose of the drawing objects.")]
    public class Tea2Label : ITea2Label
    {
        /// <summary>
        /// Location of the engine label.
        /// </summary>
        protected string Location { get; set; }

        /// <summary>
        /// Backing field for PrintDialog. It stays null until first read, so a caller can assign a
        /// dialog the user has already configured before Print runs; otherwise a default dialog is
        /// created.
        /// </summary>
        System.Windows.Controls.PrintDialog printDialog;
        #region Implementation of ILabel

        /// <summary>
        /// Gets or sets if the label should be printed.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets the ChassisId. 
        /// </summary>
        public string ChassisId { get; protected set; }

        /// <summary>
        /// Gets construction date.
        /// </summary>
        public DateTime CreateDate { get; protected set; }

        /// <summary>
        /// Gets the PrintDialog.
        /// </summary>
        public System.Windows.Controls.PrintDialog PrintDialog
        {
            get
            {
                if (printDialog == null)
                {
                    printDialog = new System.Windows.Controls.PrintDialog();
                }
                return printDialog;
            }
            set
            {
                printDialog = value;
                
            }
        }

        #endregion

        #region Implementation of ITea2Label
        
        /// <summary>
        /// Gets or sets the VcadsAdapter.
        /// </summary>
        public Domains.Vcads.IVcadsAdapter VcadsAdapter { get; set; }
        #endregion

        #region Public Members
        /// <summary>
        /// Initializes a new instance of the <see cref="Tea2Label"/> class.
        /// </summary>
        /// <param name="chassisId">The chassisId.</param>
        /// <param name="createDate">The CreateDate.</param>
        /// <exception cref="ArgumentException">If <c>chassisId</c> is null or empty.</exception>
        public Tea2Label(string chassisId, DateTime createDate)
        {
            // Trim makes a whitespace-only chassis such as "  " fail the same way as null or
            // empty.
            if (chassisId == null || string.IsNullOrEmpty(chassisId.Trim()))
            {
                throw new ArgumentException("Cannot be empty", "chassisId");
            }

            ChassisId = chassisId;
            CreateDate = createDate;
        }

        /// <summary>
        /// Print the label.
        /// </summary>
        public void Print()
        {
            Baf.Utility.Tracing.Tracer.TraceBusinessTask("Printing Engine Label");

            // Without an adapter no image can be obtained, so the NOK trace is written before
            // throwing, as the catch path below also does.
            if (VcadsAdapter == null)
            {
                Baf.Utility.Tracing.Tracer.TraceBusinessTask("Engine label printed - NOK");
                throw new InvalidOperationException("Printing Engine Label");
            }

            try
            {
                // Location must be assigned before the PrintDocument starts, because both event
                // handlers read it.
                Location = VcadsAdapter.Print(ChassisId);

                using (var printDocument = new System.Drawing.Printing.PrintDocument())
                {
                    printDocument.PrinterSettings = PrintDialogToPrinterSettings(PrintDialog);
                    printDocument.PrintPage += OnPrintPage;
                    printDocument.EndPrint += OnEndPrint;
                    // Print runs synchronously. PrintPage fires for each page and EndPrint after
                    // the last one, so the image is drawn and then deleted before this call
                    // returns. OnPrintPage never sets HasMorePages, so exactly one page is
                    // printed.
                    printDocument.Print();
                }
            }
            catch (Exception)
            {
                // Any failure from the adapter or the print pipeline is traced as NOK and rethrown
                // with throw, which keeps the original stack trace.
                Baf.Utility.Tracing.Tracer.TraceBusinessTask("Engine label printed - NOK");
                throw;
            }
            
            Baf.Utility.Tracing.Tracer.TraceBusinessTask("Engine label printed - OK");
        }
        #endregion
        
        #region Private Members

        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            // The metafile is disposed right after drawing, so the file is no longer held open
            // when OnEndPrint deletes it.
            using (var metafile = new System.Drawing.Imaging.Metafile(Location))
            {
                var graphics = e.Graphics;
                // With millimetres as the page unit, the image is drawn at its own physical size
                // from the top-left of the drawable area, without being scaled to the paper.
                graphics.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                graphics.DrawImageUnscaled(metafile, 0, 0);
            }
        }

        private void OnEndPrint(object sender, PrintEventArgs e)
        {
            if (System.IO.File.Exists(Location))
            {
                System.IO.File.Delete(Location);
            }
        }

        private PrinterSettings PrintDialogToPrinterSettings(System.Windows.Controls.PrintDialog dialog)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }

            var printerSettings = new PrinterSettings();
            printerSettings.PrinterName = dialog.PrintQueue.FullName;
            // Collation is nullable in the print ticket; only an explicit Collated value turns
            // collation on.
            printerSettings.Collate = dialog.PrintTicket.Collation != null && dialog.PrintTicket.Collation == System.Printing.Collation.Collated;
            printerSettings.Duplex = DuplexingToDuplex(dialog.PrintTicket.Duplexing);
            // A ticket without a copy count prints one copy. The value is narrowed to short
            // because PrinterSettings.Copies is a short.
            printerSettings.Copies = (short)(!dialog.PrintTicket.CopyCount.HasValue ? 1 : dialog.PrintTicket.CopyCount.Value);
            printerSettings.PrintRange = PageRangeSelectionToPrintRange(dialog.PageRangeSelection);
            printerSettings.FromPage = dialog.PageRange.PageFrom;
            printerSettings.ToPage = dialog.PageRange.PageTo;
            printerSettings.MaximumPage = (int)dialog.MaxPage;
            printerSettings.MinimumPage = (int)dialog.MinPage;
            return printerSettings;
        }

        /// <summary>
        /// Maps OneSided to Simplex, long-edge to Vertical, short-edge to Horizontal and Unknown to
        /// Default. A null ticket value falls through to Simplex.
        /// </summary>
        private Duplex DuplexingToDuplex(System.Printing.Duplexing? duplexing)
        {
            if (duplexing.HasValue)
            {
                switch (duplexing.Value)
                {
                    case System.Printing.Duplexing.OneSided:
                        return Duplex.Simplex;
                    case System.Printing.Duplexing.TwoSidedLongEdge:
                        return Duplex.Vertical;
                    case System.Printing.Duplexing.TwoSidedShortEdge:
                        return Duplex.Horizontal;
                    case System.Printing.Duplexing.Unknown:
                        return Duplex.Default;
                }
            }

            return Duplex.Simplex;
        }

        /// <summary>
        /// Only UserPages maps to SomePages; every other selection prints all pages.
        /// </summary>
        private PrintRange PageRangeSelectionToPrintRange(System.Windows.Controls.PageRangeSelection selection)
        {
            switch (selection)
            {
                case System.Windows.Controls.PageRangeSelection.UserPages:
                    return PrintRange.SomePages;
            }

            return PrintRange.AllPages;
        }
        #endregion
        
    }
}
