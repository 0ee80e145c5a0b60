/*
 * Builds the rows and the header for a dialog that lists import results. Assigning Results is the
 * only trigger: the setter rejects a null or empty list, sorts by file name, rebuilds the count
 * header and then writes a status text onto each result. Failed results get an error text chosen
 * by their error category. Results that did not fail are compared with the currently selected
 * product, and a mismatch is turned into a flagged warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    /// <summary>
    /// This view model provides properties for the ImportResultDetailsDialogView.xaml dialog.
    /// </summary>
    internal class ImportResultDetailsDialogViewViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Read once on each Results assignment to get the identification that successful imports
        /// are compared against.
        /// </summary>
        private readonly ISelectedProductRepository selectedProductRepository;
        private string detailsHeader;
        private IList<ImportResult> results;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ImportResultDetailsDialogViewViewModel(ISelectedProductRepository selectedProductRepository)
        {
            this.selectedProductRepository = selectedProductRepository;
        }

        /// <summary>
        /// Gets or sets the collection of import results. Results will
        /// be ordered by their filename.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown if null is passed to the setter.</exception>
        /// <exception cref="ArgumentException">Setter only accepts list with at least one entry.</exception>
        public IList<ImportResult> Results
        {
            // Before the first assignment this returns an empty array, so Count is 0 and
            // enumeration works without a null check.
            get { return results ?? new ImportResult[] { }; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // The empty check runs before sorting, so the sorted list that is stored always
                // has at least one entry.
                if (!value.Any())
                {
                    throw new ArgumentException("A list of at least one result has to be provided.", "value");
                }

                // The list is sorted into a new list, but the same ImportResult objects are kept,
                // so the Status and HasError writes below also show through the caller's list.
                results = value.OrderBy(x => x.FileName).ToList();

                // Both updates read Results, so they must run after the sorted list has been
                // stored.
                UpdateDetailsHeader();
                UpdateResultStatuses();
            }
        }

        /// <summary>
        /// Gets or sets the header to be displayed right above Results datagrid.
        /// </summary>
        public string DetailsHeader
        {
            get
            {
                return detailsHeader;
            }
            set
            {
                detailsHeader = value;
                RaisePropertyChanged(() => DetailsHeader);
            }
        }

        private void UpdateDetailsHeader()
        {
            // The result count fills the format placeholder; for example, three results put 3 into
            // the header text.
            DetailsHeader = string.Format(UiTexts.fcnWorkSessionImportExpand, Results.Count);
        }

        private void UpdateResultStatuses()
        {
            // Fetched once before the loop and compared against every result that has no error.
            var identification = selectedProductRepository.GetSelectedProductIdentification();

            foreach (var result in Results)
            {
                if (result.HasError)
                {
                    // A category not listed below leaves Status untouched.
                    switch (result.ErrorCategories)
                    {
                        case ErrorCategories.InputFileError:
                            result.Status = string.Format(UiTexts.strWorkSessionImportError, UiTexts.strImportFileError);
                            break;

                        case ErrorCategories.MissingFileError:
                            result.Status = string.Format(UiTexts.strWorkSessionImportError, UiTexts.strImportMissingFileError);
                            break;

                        case ErrorCategories.VcadsError:
                            result.Status = string.Format(UiTexts.strWorkSessionImportError, UiTexts.strImportVcadsError);
                            break;

                        case ErrorCategories.CommunicationError:
                            // Communication errors show a fixed text, then a space, then the
                            // result's own ErrorText.
                            result.Status = string.Format(UiTexts.strWorkSessionImportError, $"{UiTexts.strImportCommunicationError} {result.ErrorText}");
                            break;

                        case ErrorCategories.ServiceError:
                        case ErrorCategories.General:
                            // Service and general errors show only the result's ErrorText inside
                            // the error frame.
                            result.Status = string.Format(UiTexts.strWorkSessionImportError, result.ErrorText);
                            break;
                    }
                }
                else
                {
                    /* Warn about different chassis id only when there is no error whatsoever. */
                    var isProductDifferent = !identification.Equals(result.Product);
                    // A result that imported without error but belongs to another product is
                    // flagged with HasError here, so it displays as a problem with the warning
                    // text.
                    result.HasError = isProductDifferent;
                    result.Status = isProductDifferent ? UiTexts.strImportOtherChassisIdWarning : UiTexts.strWorkSessionImportSuccess;
                }
            }
        }
    }
}
