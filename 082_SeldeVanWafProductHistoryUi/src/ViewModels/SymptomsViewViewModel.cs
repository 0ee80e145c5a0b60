/*
 * Shows the symptom recorded for one task in a task detail node. Like the operation view, it swaps
 * in a new Lazy in LoadChildren, so the fetch runs on the next read of SymptomInformation. The
 * fetch picks the texts in the user's preferred language and copies the current IsVtc flag, which
 * comes from the product's company code.
 */
using System;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Ui.Common.Attributes;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    /// <summary>
    /// This view model provides properties for the Symptoms view used in TaskDetailViewLeaf.xaml.
    /// </summary>
    internal class SymptomsViewViewModel : TaskBaseViewModel
    {
        private readonly ISessionInfoRepository sessionInfoRepository;
        private readonly IUserDataRepository userDataRepository;
        private Product product;

        /// <summary>
        /// Yields null until LoadChildren replaces it, so SymptomInformation is null before the
        /// first load.
        /// </summary>
        private Lazy<SymptomInformation> lazySymptomInformation = new Lazy<SymptomInformation>(() => null);

        /// <summary>
        /// Class constructor.
        /// </summary>
        public SymptomsViewViewModel(ISessionInfoRepository sir, IUserDataRepository udr, Product product, TaskData task) : base(task)
        {
            sessionInfoRepository = sir;
            userDataRepository = udr;
            // Assigned through the property, so the change notification fires during construction.
            Product = product;
        }

        /// <summary>
        /// Gets the observed resource.
        /// </summary>
        public SymptomInformation SymptomInformation => lazySymptomInformation.Value;

        public Product Product
        {
            get { return product; }
            set
            {
                product = value;
                RaisePropertyChanged(() => Product);
            }
        }

        /// <summary>
        /// Is true only when CompanyCode is exactly "T", and is marked as depending on Product.
        /// </summary>
        [DependsOnProperty(nameof(Product))]
        public bool IsVtc => Product.CompanyCode == "T";

        internal override void LoadChildren()
        {
            base.LoadChildren();

            // A new Lazy discards any earlier result, so each load fetches again when the property
            // is read.
            lazySymptomInformation = new Lazy<SymptomInformation>(GetSymptomInformation);
            RaisePropertyChanged(() => SymptomInformation);
        }

        /// <summary>
        /// Gets the symptom information and divide it into symptom.
        /// </summary>
        /// <returns>The symptom information</returns>
        private SymptomInformation GetSymptomInformation()
        {
            Tracer.TraceVerboseEntered();
            SymptomInformation response = null;
            try
            {
                // Both the path and the description text are resolved for this language code.
                string userPreferredLanguageCode = userDataRepository.GetUserPreferredLanguageCode(userDataRepository.GetCurrentUserId());

                var symptom = this.sessionInfoRepository.GetTaskDetailsSymptom(TaskId);
                // IsVtc is copied at load time, so a later change to Product is not reflected
                // until the next load.
                response = new SymptomInformation
                {
                    TimeStamp = symptom.TimeStamp,
                    SymptomPath = symptom.SymptomPath.GetUserPreferredText(userPreferredLanguageCode),
                    AdditionalSymptomInfo = symptom.AdditionalSymptomInfo,
                    Description = symptom.Description.GetUserPreferredText(userPreferredLanguageCode),
                    IsVtc = IsVtc
                };
            }
            catch (Exception ex)
            {
                // Any failure is traced, and the method returns null.
                Tracer.TraceException(ex);
            }
            finally
            {
                // Clears the busy flag set by base.LoadChildren, even when the fetch failed.
                IsLoading = false;
            }

            Tracer.TraceVerboseLeaving();
            return response;
        }
    }
}
