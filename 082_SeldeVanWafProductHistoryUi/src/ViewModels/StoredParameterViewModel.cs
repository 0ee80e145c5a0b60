/*
 * Loads the stored parameters recorded for a task and prepares them for display. LoadChildren
 * installs a Lazy. On the first read of StoredParameterItems, that Lazy fetches the records from
 * the session repository and converts them to domain items. It then enriches the items in order
 * with parameter metadata, unit conversion and captions from the product service. Failures are
 * traced rather than thrown, so the view gets an empty or partly enriched collection, and
 * IsLoading is cleared either way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters;
using StoredParameterItem = SeldeVan.Waf.ProductHistory.Ui.Domain.StoredParameterItem;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class StoredParameterViewModel : TaskBaseViewModel
    {
        private readonly ISessionInfoRepository sessionInfoRepository;
        private readonly IProductServiceProxy productServiceProxy;
        private readonly IUserDataRepository userDataRepository;

        /// <summary>
        /// Yields an empty collection until LoadChildren swaps in the loading Lazy, so the property
        /// never reads null.
        /// </summary>
        private Lazy<ObservableCollection<StoredParameterItem>> lazyStoredParameterItems = new Lazy<ObservableCollection<StoredParameterItem>>(
            () =>
            {
                return new ObservableCollection<StoredParameterItem>();
            }
        );

        public StoredParameterViewModel(
            ISessionInfoRepository sessionInfoRepository,
            IProductServiceProxy productServiceProxy,
            IUserDataRepository userDataRepository,
            TaskData task)
            : base(task)
        {
            this.sessionInfoRepository = sessionInfoRepository;
            this.productServiceProxy = productServiceProxy;
            this.userDataRepository = userDataRepository;
        }

        public ObservableCollection<StoredParameterItem> StoredParameterItems
        {
            get
            {
                return lazyStoredParameterItems.Value;
            }
        }

        internal override void LoadChildren()
        {
            base.LoadChildren();
            // Each call replaces the Lazy, so the next read of StoredParameterItems loads again
            // from the repository.
            lazyStoredParameterItems = new Lazy<ObservableCollection<StoredParameterItem>>(GetStoredParameterItems);
            RaisePropertyChanged(() => StoredParameterItems);
        }

        private ObservableCollection<StoredParameterItem> GetStoredParameterItems()
        {
            Tracer.TraceVerboseEntered();

            ObservableCollection<StoredParameterItem> storedParameterItems = new ObservableCollection<StoredParameterItem>();

            try
            {
                var storedParameterItemRecords = sessionInfoRepository.GetTaskDetailsStoredParameterItems(TaskId);
                storedParameterItems = CreateStoredParameterItems(storedParameterItemRecords);
            }
            catch (Exception e)
            {
                // A failure in fetching or converting the records leaves the empty collection
                // created above as the result.
                Tracer.TraceException(e);
            }
            finally
            {
                IsLoading = false;
            }

            Tracer.TraceVerboseLeaving();
            return storedParameterItems;
        }

        private ObservableCollection<StoredParameterItem> CreateStoredParameterItems(
            IList<StoredParameterItemRecord> items)
        {
            Tracer.TraceVerboseEntered();

            // Conversion sits outside the try below, so its exceptions reach the handler in
            // GetStoredParameterItems and give an empty list there.
            ObservableCollection<StoredParameterItem> storedParameterItems =
                new ObservableCollection<StoredParameterItem>(
                    DomainConversions.ConvertStoredParameterItemRecords(items));

            try
            {
                // The three enrichment steps run in this order on the same items. If one throws,
                // the later steps are skipped and the items are returned with whatever changes the
                // earlier steps made.
                var storedParameterMetadataObject = new StoredParameterMetadata(productServiceProxy);
                storedParameterMetadataObject.GetParametersMetadata(storedParameterItems);

                var storedParameterUnitConverterObject = new StoredParameterUnitConverter(productServiceProxy, userDataRepository);
                storedParameterUnitConverterObject.ConvertUnits(storedParameterItems);

                FillParameterCaptions(storedParameterItems);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }

            Tracer.TraceVerboseLeaving();
            return storedParameterItems;
        }

        private void FillParameterCaptions(ObservableCollection<StoredParameterItem> storedParameterItems)
        {
            try
            {
                // Only items with a non-empty DoId are sent for captions. When none has one, no
                // service request is made and the names stay as converted.
                var selectiveCodeList =
                    storedParameterItems.Where(item => !string.IsNullOrEmpty(item.DoId)).Select(item => item.DoId).ToList();
                if (selectiveCodeList.Count > 0)
                {
                    var tasks = new List<GetParameterCaptionsTask>() { new GetParameterCaptionsTask() { CodeList = selectiveCodeList } };
                    var getParameterCaptionsResponses = productServiceProxy.ExecuteSystemRequest<GetParameterCaptionsTask, GetParameterCaptionsResponse>(tasks);
                    // One task is sent, so only the first response is read. A reported error
                    // becomes an exception that CreateStoredParameterItems traces, leaving names
                    // unchanged.
                    var getParameterCaptionsResponse = getParameterCaptionsResponses[0];
                    if (getParameterCaptionsResponse.Error != null)
                    {
                        throw new ApplicationException(getParameterCaptionsResponse.Error.Description);
                    }
                    UpdateParameterCaptions(storedParameterItems, getParameterCaptionsResponse.ParameterCaptions);
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        internal void UpdateParameterCaptions(ObservableCollection<StoredParameterItem> storedParameterItems, IList<ProductService.Services.ParameterCaption> parameterCaptions)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Matching is by DoId equality. Every item sharing a code gets that caption, items
                // with no matching caption keep their name, and if two captions share a code the
                // later one wins. For items with DoIds X, X and Y and one caption for X, both X
                // items are renamed and Y is untouched.
                foreach (var caption in parameterCaptions)
                {
                    foreach (var selectiveCode in storedParameterItems.Where(item => item.DoId == caption.Code))
                    {
                        selectiveCode.Name = caption.Caption;
                    }
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
