/*
 * Turns the task records of a product into task view models, choosing the view model class from
 * each task's type and handing it only the dependencies that class needs. The injected
 * repositories, context, lookup factories, parser, job card manager and product service proxy are
 * stored once and shared by every view model this instance creates. Task types with no case in the
 * switch produce no view model and are left out of the result.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Managers;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels.Helpers
{
    internal class TaskDataViewModelFactory : ITaskDataViewModelFactory
    {
        private readonly ISessionInfoRepository sessionInfoRepository;
        private readonly IUserDataRepository userDataRepository;
        private readonly IProductHistoryContext productHistoryContext;
        private readonly INodeCaptionLookupFactory nodeCaptionLookupFactory;
        private readonly INodeIdStringParser nodeIdStringParser;
        private readonly IProductServiceProxy productServiceProxy;
        private readonly IVcadsJobcardManager vcadsJobcardManager;
        private readonly IMainSoftwarePartNumberLookupFactory mainSoftwarePartNumberLookupFactory;
        /// <summary>
        /// The dependencies are stored as given without null checks, so a null argument only shows
        /// up once a view model that needs it is built.
        /// </summary>
        public TaskDataViewModelFactory(ISessionInfoRepository sessionInfoRepository,
                                        IVcadsJobcardManager vcadsJobcardManager,
                                        IUserDataRepository userDataRepository,
                                        IProductHistoryContext productHistoryContext,
                                        INodeCaptionLookupFactory nodeCaptionLookupFactory,
                                        INodeIdStringParser nodeIdStringParser,
                                        IProductServiceProxy productServiceProxy,
                                        IMainSoftwarePartNumberLookupFactory mainSoftwarePartNumberLookupFactory)
        {
            this.sessionInfoRepository = sessionInfoRepository;
            this.vcadsJobcardManager = vcadsJobcardManager;
            this.userDataRepository = userDataRepository;
            this.productHistoryContext = productHistoryContext;
            this.nodeCaptionLookupFactory = nodeCaptionLookupFactory;
            this.nodeIdStringParser = nodeIdStringParser;
            this.productServiceProxy = productServiceProxy;
            this.mainSoftwarePartNumberLookupFactory = mainSoftwarePartNumberLookupFactory;
        }

        /// <summary>
        /// The sequence is deferred: view models are built while the caller enumerates it, and
        /// enumerating it twice builds a new set of view models.
        /// </summary>
        public IEnumerable<TaskBaseViewModel> CreateFor(IEnumerable<TaskData> tasks, Product product)
        {
            // Null results from unhandled task types are filtered out, so the output can hold
            // fewer items than the input.
            return
                tasks.Select(task => this.CreateFor(task, product))
                     .Where(viewModel => viewModel != null);
        }

        private TaskBaseViewModel CreateFor(TaskData task, Product product)
        {
            TaskBaseViewModel model = null;

            // The product is passed only to the read-out, clean-up, ECU information and symptom
            // view models; the other cases ignore it.
            switch (task.TaskType)
            {
                // These six exchange and repair task types share one product operations view
                // model, which does not receive the product.
                case TaskTypes.BasicExchangeOnly:
                case TaskTypes.BasicExchangeAndUpdate:
                case TaskTypes.ExchangeAndAccept:
                case TaskTypes.RepairOut:
                case TaskTypes.RepairIn:
                case TaskTypes.RepairAssist:
                    model = new ProductOperationsViewViewModel(this.sessionInfoRepository, this.userDataRepository, this.vcadsJobcardManager,
                           this.productServiceProxy, task, this.productHistoryContext, this.nodeCaptionLookupFactory, this.nodeIdStringParser);
                    break;
                // The DTC read-out view model is the only one that gets the main software part
                // number lookup factory.
                case TaskTypes.DtcReadOut:
                    model = new DtcReadOutViewViewModel(this.sessionInfoRepository, task, product, this.nodeCaptionLookupFactory, this.productServiceProxy, this.userDataRepository, this.mainSoftwarePartNumberLookupFactory);
                    break;
                case TaskTypes.DtcCleanUp:
                    model = new DtcCleanUpViewViewModel(this.sessionInfoRepository, task, product, this.nodeCaptionLookupFactory);
                    break;
                case TaskTypes.EcuInfoGeneric:
                    model = new EcuInformationViewViewModel(this.sessionInfoRepository, product, task, this.nodeCaptionLookupFactory, this.productServiceProxy);
                    break;
                // RCD events have no specialised view, so the plain base view model wraps the
                // task.
                case TaskTypes.RcdEvent:
                    model = new TaskBaseViewModel(task);
                    break;
                case TaskTypes.Symptom:
                    model = new SymptomsViewViewModel(this.sessionInfoRepository, userDataRepository, product, task);
                    break;
                // The read and write variants of general notes share the same notes view model.
                case TaskTypes.GeneralNotesR:
                case TaskTypes.GeneralNotesW:
                    model = new NotesViewViewModel(this.sessionInfoRepository, task);
                    break;
                // Stored parameters get the product service proxy but not the product or the node
                // caption lookup.
                case TaskTypes.StoredParameter:
                    model = new StoredParameterViewModel(this.sessionInfoRepository, productServiceProxy, userDataRepository, task);
                    break;
            }
            // Remains null for any task type without a matching case.
            return model;
        }
    }
}
