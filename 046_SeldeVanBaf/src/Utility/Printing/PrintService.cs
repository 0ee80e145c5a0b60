/*
 * Prints WPF elements, WinForms controls, IPrintable content and WPF documents, with an optional
 * header and footer. Each public Print overload narrows its input to one of two routes. Document
 * content goes through a DocumentPaginator; anything else is captured from the screen as a
 * ScreenDump, scaled to fit and placed on one fixed page. Both routes show the print dialog first
 * and stop quietly if it isn't confirmed. The content is then wrapped in a
 * DecoratedDocumentPaginator and sent to the printer. The dialog, margin and placeholder values
 * persist on the instance between prints.
 */
using System;
using System.Collections.Specialized;
using System.Drawing.Imaging;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Control = System.Windows.Forms.Control;
using FixedDocument = System.Windows.Documents.FixedDocument;
using IDocumentPaginatorSource = System.Windows.Documents.IDocumentPaginatorSource;
using IPrintable = SeldeVan.Baf.Utility.Interfaces.Printing.IPrintable;
using PrintDialog = System.Windows.Controls.PrintDialog;

namespace SeldeVan.Baf.Utility.Printing
{
    public class PrintService
    {
        /// <summary>
        /// WPF units are 1/96 inch, so a margin in inches multiplied by this gives
        /// device-independent units.
        /// </summary>
        private const int DotsPerInch = 96;

        private PrintDialog printDialog;

        private DecoratedDocumentPaginator DecoratedDocument { get; set; }
        private Thickness margin = new Thickness(0.75);

        protected StringDictionary Placeholders { get; set; }

        protected Thickness MarginInDpi
        {
            get
            {
                // Thickness is a struct, so result is a copy and Margin itself stays in inches;
                // the default 0.75 inch becomes 72 units per side.
                Thickness result = Margin;

                result.Left *= DotsPerInch;
                result.Top *= DotsPerInch;
                result.Right *= DotsPerInch;
                result.Bottom *= DotsPerInch;

                return result;
            }
        }

        protected PrintDialog PrintDialog
        {
            get
            {
                // Created once and reused, so an orientation set on its PrintTicket for one
                // IPrintable carries over to later prints.
                if (printDialog == null)
                {
                    printDialog = new PrintDialog();
                }

                return printDialog;
            }
        }

        /// <summary>
        /// Measured in inches and converted through MarginInDpi when a print starts.
        /// </summary>
        public Thickness Margin
        {
            get { return margin; }
            set { margin = value; }
        }

        public void Print(UIElement content)
        {
            Print(content, null, null);
        }

        public void Print(UIElement content, UserControl header, UserControl footer)
        {
            // IPrintable is checked first, so a host that also implements it prints its own
            // content rather than a capture.
            if (content is IPrintable)
            {
                Print((IPrintable)content, header, footer);
                return;
            }
            if (content is System.Windows.Forms.Integration.WindowsFormsHost)
            {
                var host = (System.Windows.Forms.Integration.WindowsFormsHost)content;
                // The hosted WinForms control goes through the control overload, which captures it
                // unless it is IPrintable itself.
                Control winFormControl = host.Child;
                Print(winFormControl, header, footer);
                return;
            }

            // The capture is taken here, before the print dialog opens, because CopyFromScreen
            // copies whatever is on screen at that moment.
            var screenDump = new ScreenDump(content);

            Print(screenDump, header, footer);
        }
        public void Print(IDocumentPaginatorSource content)
        {
            Print(content, null, null);
        }

        public void Print(IDocumentPaginatorSource content, UserControl header, UserControl footer)
        {
            // Null content returns without showing a dialog, whereas the IPrintable and ScreenDump
            // routes throw.
            if (content == null)
            {
                return;
            }

            if (!InitializeDecoratedDocument(header, footer))
            {
                return;
            }

            var paginatorNoWrapping = content as FlowDocument;
            if (paginatorNoWrapping != null)
            {
                var flowDocument = paginatorNoWrapping;
                // An automatic (NaN) column width lets the paginator lay a page out in several
                // narrow columns; infinity gives one column across the full width. This changes
                // the caller's document, and an explicitly set width is left as it is.
                if (Double.IsNaN(flowDocument.ColumnWidth))
                {
                    flowDocument.ColumnWidth = Double.PositiveInfinity;
                }
            }

            DocumentPaginator paginator = content.DocumentPaginator;
            Print(paginator);
        }

        public void Print(System.Windows.Forms.Control content)
        {
            Print(content, null, null);
        }

        public void Print(System.Windows.Forms.Control content, UserControl header, UserControl footer)
        {
            if (content is IPrintable)
            {
                Print((IPrintable)content, header, footer);
                return;
            }

            var screenDump = new ScreenDump(content);

            Print(screenDump, header, footer);
        }

        public void SetPlaceholderValue(string placeholder, string value)
        {
            // Null, empty or whitespace names are rejected. StringDictionary keys are
            // case-insensitive, so "Title" and "title" name the same placeholder.
            if (string.IsNullOrEmpty(placeholder) || placeholder.Trim().Length == 0)
            {
                throw new ArgumentNullException("placeholder");
            }

            // Placeholders is handed to the paginator by reference when a print starts, so values
            // are meant to be set beforehand. A print started before the first call here passes
            // null.
            if (Placeholders == null)
            {
                Placeholders = new StringDictionary();
            }

            if (Placeholders.ContainsKey(placeholder))
            {
                Placeholders[placeholder] = value;
            }
            else
            {
                Placeholders.Add(placeholder, value);
            }
        }
        //private module methods

        private void Print(IPrintable content, UserControl header, UserControl footer)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            // Set before InitializeDecoratedDocument shows the dialog, so it becomes the dialog's
            // initial orientation.
            PrintDialog.PrintTicket.PageOrientation = content.PageOrientation;

            IDocumentPaginatorSource document = content.GetPrintableContent();

            Print(document, header, footer);
        }

        private void Print(ScreenDump screenDump, UserControl header, UserControl footer)
        {
            if (screenDump == null)
            {
                throw new ArgumentNullException("screenDump");
            }

            if (!InitializeDecoratedDocument(header, footer))
            {
                return;
            }

            double contentWidth = screenDump.Content.Width;
            double contentHeight = screenDump.Content.Height;

            // For a printable area of 700 by 1000 and a capture of 1400 by 800, the size becomes
            // 700 by 400.
            Size sizeThatFitsInPage = GetSizeThatFitsInPage(DecoratedDocument.GetPrintableAreaSize(), contentWidth,
                                        contentHeight);

            screenDump.SetSize(sizeThatFitsInPage);
            
            // The resized rectangle becomes the single page of a FixedDocument.
            DocumentPaginator paginator = GetDocumentWithScreenDump(screenDump.Content).DocumentPaginator;
            Print(paginator);
        }

        private void Print(DocumentPaginator document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            // DecoratedDocument is assigned only after a confirmed dialog, in
            // InitializeDecoratedDocument.
            if (DecoratedDocument != null)
            {
                DecoratedDocument.SetContent(document);
                PrintDialog.PrintDocument(DecoratedDocument, "Tech Tool Printing Job");
            }
        }

        private bool InitializeDecoratedDocument(UserControl header, UserControl footer)
        {
            // ShowDialog returns a nullable bool; both false and null count as cancelled.
            bool? showDialog = PrintDialog.ShowDialog();
            if (showDialog != true)
            {
                return false;
            }

            // The printable area comes from the printer chosen in the dialog, so the paginator is
            // rebuilt for every print. Header and footer may be null when a one-argument overload
            // was used.
            var pageSize = new Size(PrintDialog.PrintableAreaWidth, PrintDialog.PrintableAreaHeight);
            
            DecoratedDocument = new DecoratedDocumentPaginator(pageSize, MarginInDpi);
            DecoratedDocument.SetHeaderTemplate(header);
            DecoratedDocument.SetFooterTemplate(footer);
            DecoratedDocument.Placeholders = Placeholders;

            return true;
        }

        private FixedDocument GetDocumentWithScreenDump(UIElement content)
        {
            var document = new FixedDocument();
            var page = new FixedPage();
            page.Children.Add(content);

            var pageContent = new PageContent();
            ((System.Windows.Markup.IAddChild)pageContent).AddChild(page);
            document.Pages.Add(pageContent);

            return document;
        }

        private Size GetSizeThatFitsInPage(Size printAreaSize, double contentWidth, double contentHeight)
        {
            // Content that already fits keeps its size, so captures are never enlarged.
            if ((printAreaSize.Width >= contentWidth) && (printAreaSize.Height >= contentHeight))
            {
                return new Size(contentWidth, contentHeight);
            }

            double resizeRatioWidth = double.MaxValue;
            double resizeRatioHeight = double.MaxValue;
            if (printAreaSize.Width < contentWidth)
            {
                // 1 - (c - a) / c equals a / c, the factor that shrinks this side to exactly the
                // area's size.
                resizeRatioWidth = 1 - ((contentWidth - printAreaSize.Width) / contentWidth);
            }
            if (printAreaSize.Height < contentHeight)
            {
                resizeRatioHeight = 1 - ((contentHeight - printAreaSize.Height) / contentHeight);
            }
            // The smaller factor wins, so both sides fit and the aspect ratio is kept. A side that
            // already fits keeps MaxValue and never wins.
            double resizeRatio = Math.Min(resizeRatioWidth, resizeRatioHeight);

            return new Size(contentWidth * resizeRatio, contentHeight * resizeRatio);
        }
    }
}
