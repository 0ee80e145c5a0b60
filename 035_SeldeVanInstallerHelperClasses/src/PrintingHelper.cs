namespace SeldeVan.Installer.HelperClasses
{
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;

    /// <summary>
    /// Helper class used to instrument printing.
    /// </summary>
    public class PrintingHelper : DocumentPaginator
    {
        private readonly DocumentPaginator _flowDocpaginator;
        private readonly string _header;
        private readonly string _footer;

        /// <summary>
        /// Print Helper constructor.
        /// </summary>
        /// <param name="header">Header string</param>
        /// <param name="flowDoc">Target FlowDocument</param>
        /// <param name="footer">Footer string</param>
        public PrintingHelper(string header, FlowDocument flowDoc, string footer)
        {
            this._header = header;
            this._flowDocpaginator = ((IDocumentPaginatorSource)flowDoc).DocumentPaginator;
            this._footer = footer;
        }

        /// <summary>
        /// If page counts are valid.
        /// </summary>
        public override bool IsPageCountValid
        {
            get
            {
                return _flowDocpaginator.IsPageCountValid;
            }
        }

        /// <summary>
        /// Page count of paginator.
        /// </summary>
        public override int PageCount
        {
            get
            {
                return _flowDocpaginator.PageCount;
            }
        }

        /// <summary>
        /// Pagination page size.
        /// </summary>
        public override Size PageSize
        {
            get
            {
                return _flowDocpaginator.PageSize;
            }
            set
            {
                this._flowDocpaginator.PageSize = value;
            }
        }

        /// <summary>
        /// DocumentPaginatorSource
        /// </summary>
        public override IDocumentPaginatorSource Source
        {
            get
            {
                return _flowDocpaginator.Source;
            }
        }

        /// <summary>
        /// Gets a document page at the specified page number.
        /// </summary>
        /// <param name="pageNumber">Zero-based page number  of the document page that is needed.</param>
        /// <returns>Document page</returns>
        public override DocumentPage GetPage(int pageNumber)
        {
            DocumentPage page = this._flowDocpaginator.GetPage(pageNumber);
            ContainerVisual newpage = new ContainerVisual();
            newpage.Children.Add(page.Visual);
            DrawingVisual header = new DrawingVisual();

            // Draw date on top-right of the pages
            using (DrawingContext ctx = header.RenderOpen())
            {
                FormattedText ftdate = new FormattedText(
                    System.DateTime.Now.ToString(System.Globalization.CultureInfo.CurrentCulture).Split(' ')[0], 
                    System.Globalization.CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Arial"),
                    14,
                    Brushes.Black);
                ctx.DrawText(ftdate, new Point((page.Size.Width / 2) + page.Size.Width / 4, (page.Size.Height / 13)));

                FormattedText ft = new FormattedText(
                    System.Environment.NewLine + this._header,
                    System.Globalization.CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Arial"), 
                    24, 
                    Brushes.Black);

                ctx.DrawText(ft, new Point(page.Size.Width / 3, (page.Size.Height / 13)));
            }
            newpage.Children.Add(header);

            // Draw page number in footer
            DrawingVisual footer = new DrawingVisual();
            using (DrawingContext ctx = footer.RenderOpen())
            {
                FormattedText ft = new FormattedText(
                    (pageNumber + 1).ToString(System.Globalization.CultureInfo.CurrentCulture), 
                    System.Globalization.CultureInfo.CurrentCulture, 
                    FlowDirection.LeftToRight,
                    new Typeface("Arial"), 
                    14, 
                    Brushes.Black);
                ctx.DrawText(ft, new Point((page.Size.Width / 2), (page.Size.Height - 10)));
            }
            newpage.Children.Add(footer);

            return new DocumentPage(newpage);
        }
    }
}
