/*
 * Wraps another DocumentPaginator so that each printed page gets a header and footer drawn from
 * user controls, with the content placed between them. SetHeaderTemplate and SetFooterTemplate
 * must come before SetContent, because their measured heights reduce the printable area handed to
 * the embedded paginator. Each template is stored as XAML text and parsed again for every page,
 * after per-page placeholders are replaced. GetPage stacks the header at the top margin, then the
 * embedded page, then the footer anchored to the bottom margin.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Xml;

namespace SeldeVan.Baf.Utility.Printing
{
    internal class DecoratedDocumentPaginator : DocumentPaginator
    {
        /// <summary>
        /// Gap between the header and the content; GetPrintableAreaSize reserves it twice.
        /// </summary>
        private const double MinimalOffset = 25.0;

        public DecoratedDocumentPaginator(Size pageSize, Thickness margin)
        {
            PageSize = pageSize;
            Margin = margin;
        }

        #region Properties

        protected Thickness Margin { get; set; }
        /// <summary>
        /// Set only by SetContent; the delegating overrides and GetPage need it to be set first.
        /// </summary>
        protected DocumentPaginator EmbeddedPaginator { get; set; }
        protected string HeaderTemplate { get; set; }
        protected string FooterTemplate { get; set; }
        /// <summary>
        /// Running total of the header and footer heights, measured when each template is set.
        /// </summary>
        protected double HeaderAndFooterHeight { get; set; }
        public override bool IsPageCountValid { get { return EmbeddedPaginator.IsPageCountValid; } }
        public override int PageCount { get { return EmbeddedPaginator.PageCount; } }
        public override Size PageSize { get; set; }
        public override IDocumentPaginatorSource Source { get { return EmbeddedPaginator.Source; } }
        /// <summary>
        /// Extra substitutions applied after the built-in ones; keys are matched literally and
        /// case-insensitively, and values are XML-escaped.
        /// </summary>
        public StringDictionary Placeholders { get; set; }

        #endregion

        public override DocumentPage GetPage(int pageNumber)
        {
            if (pageNumber < 0)
            {
                throw new ArgumentOutOfRangeException("pageNumber", "Cannot accept negative page numbers.");
            }

            // Get the embedded page.
            var embeddedPage = EmbeddedPaginator.GetPage(pageNumber);
            // Computes the full page count of the embedded content on the first page, so that the
            // @pagecount@ substitution below uses the count for the whole document.
            if (pageNumber == 0)
            {
                EmbeddedPaginator.ComputePageCount();
            }

            // the decorated page is made of the header, content and footer;
            // all of them are children of this ContainerVisual.
            var page = new ContainerVisual();
            // Stays 0 when there is no header, so the content starts at Margin.Top +
            // MinimalOffset.
            double headerHeight = 0.0;

            // Create header visual
            if (HeaderTemplate != null)
            {
                var headerVisual = GetVisualPart(HeaderTemplate, pageNumber, out headerHeight);
                headerVisual.Offset = new Vector(Margin.Left, Margin.Top);
                page.Children.Add(headerVisual);
            }

            // Add the embedded page content
            var embeddedPageVisual = new ContainerVisual();
            embeddedPageVisual.Children.Add(embeddedPage.Visual);
            // Example: Margin.Top 50 and header 40 put the content at y = 50 + 40 + 25 = 115.
            embeddedPageVisual.Offset = new Vector(Margin.Left, Margin.Top + headerHeight + MinimalOffset);
            page.Children.Add(embeddedPageVisual);

            // Create footer visual
            if (FooterTemplate != null)
            {
                var footerHeight = 0.0;
                var footerVisual = GetVisualPart(FooterTemplate, pageNumber, out footerHeight);
                // Example: page height 1056, bottom margin 50 and footer 30 place the footer at y
                // = 976.
                footerVisual.Offset = new Vector(Margin.Left, PageSize.Height - (Margin.Bottom + footerHeight));
                page.Children.Add(footerVisual);
            }

            // Create the document page
            var documentPage = new DocumentPage(page, PageSize, embeddedPage.BleedBox, embeddedPage.ContentBox);

            return documentPage;
        }

        public void SetHeaderTemplate(UserControl header)
        {
            // Once content is set, its page size has already been computed from
            // HeaderAndFooterHeight, so a later template could not be accounted for.
            if (EmbeddedPaginator != null)
                throw new InvalidOperationException("SetHeaderTemplate() must be called before SetContent().");
            if (header == null)
                return;
            HeaderAndFooterHeight += GetUserControlHeight(header);
            // Stored as XAML so that a fresh control can be built for each page with different
            // substitutions.
            HeaderTemplate = XamlWriter.Save(header);
        }

        public void SetFooterTemplate(UserControl footer)
        {
            if (EmbeddedPaginator != null)
                throw new InvalidOperationException("SetFooterTemplate() must be called before SetContent().");
            if (footer == null)
                return;
            HeaderAndFooterHeight += GetUserControlHeight(footer);
            FooterTemplate = XamlWriter.Save(footer);
        }

        public void SetContent(DocumentPaginator content)
        {
            if (content == null) throw new ArgumentNullException("content");
            EmbeddedPaginator = content;
            // The embedded content paginates into the area left after margins, offsets, header and
            // footer.
            EmbeddedPaginator.PageSize = GetPrintableAreaSize();
        }

        public Size GetPrintableAreaSize()
        {
            var width = PageSize.Width - (Margin.Left + Margin.Right);
            // Example: 816x1056 page, 48 margins, header plus footer 60: width 720, height 1056 -
            // 96 - 50 - 60 = 850.
            var height = PageSize.Height - (Margin.Top + Margin.Bottom) - (MinimalOffset * 2) - HeaderAndFooterHeight;
            return new Size(width, height);
        }

        private ContainerVisual GetVisualPart(string template, int pageNumber, out double height)
        {
            // Make the xaml string from which the visual part is created
            var xamlString = MakePlaceholderSubstitutions(template, pageNumber);

            Object visualPartObject;
            using (var stringReader = new StringReader(xamlString))
            using (var xmlTextReader = new XmlTextReader(stringReader))
                visualPartObject = XamlReader.Load(xmlTextReader);

            UserControl control = null;

            if (visualPartObject is UserControl)
            {
                control = visualPartObject as UserControl;
            }

            // A template that does not parse to a UserControl yields null with height 0.
            if (control == null)
            {
                height = 0.0;
                return null;
            }

            height = GetUserControlHeight(control);

            // Stretches the control to the width between the left and right margins.
            control.Width = PageSize.Width - (Margin.Left + Margin.Right);

            // Create the visual page
            var printableArea = new BlockUIContainer(control);
            // Infinite column width keeps the document to one column; page 0 of its paginator
            // gives the rendered visual of the control.
            var dynamicPart = new FlowDocument { ColumnWidth = double.PositiveInfinity, PagePadding = new Thickness(0), PageWidth = EmbeddedPaginator.PageSize.Width };
            dynamicPart.Blocks.Add(printableArea);
            DocumentPage documentPage = ((IDocumentPaginatorSource)dynamicPart).DocumentPaginator.GetPage(0);
            return (ContainerVisual)documentPage.Visual;
        }

        private string MakePlaceholderSubstitutions(string template, int pageNumber)
        {
            // replace known placeholders
            template = System.Text.RegularExpressions.Regex.Replace(template, @"@pagenumber@", (pageNumber + 1).ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            template = System.Text.RegularExpressions.Regex.Replace(template, @"@pagecount@", PageCount.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // replace custom placeholders
            foreach (System.Collections.DictionaryEntry placeholder in Placeholders ?? new StringDictionary())
            {
                var key = placeholder.Key.ToString();
                var value = placeholder.Value != null ? placeholder.Value.ToString() : string.Empty;
                // Escaping keeps values that contain characters such as < or & from breaking the
                // XAML that is parsed afterwards.
                value = SecurityElement.Escape(value);

                template = System.Text.RegularExpressions.Regex.Replace(template, System.Text.RegularExpressions.Regex.Escape(key), value, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            return template;
        }

        private double GetUserControlHeight(UserControl control)
        {
            if (control == null)
                return 0;

            // Height is NaN when it is left unset, so ActualHeight is used instead; that value is
            // 0 for a control that has not been laid out.
            var height = !double.IsNaN(control.Height) ? control.Height : control.ActualHeight;

            return height;
        }
    }
}
