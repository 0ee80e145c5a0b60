/*
 * Shows a vehicle's recorded workshop tasks in a filtered, sorted collection view and keeps that
 * list in step with the product history service. A task list is fetched on a background task
 * through the session repository. Each entry is wrapped in a task view model and handed to the UI
 * thread, which either replaces the source collection or merges new entries after a timestamp. The
 * work mode (current session, all work or from/to) and the date range decide what the service is
 * asked for. Task type and text filters are applied only to the already loaded items.
 * Notifications from the history manager arrive on any thread and are marshalled to the main
 * view's dispatcher; there they toggle the busy flag, reload all or part of the list, refresh
 * single tasks or record corrupted tasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Ui.Common.Attributes;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Domain.Events;
using SeldeVan.Waf.ProductHistory.Ui.Managers;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels.Helpers;
using SeldeVan.Waf.ProductHistory.Ui.Views;
using SeldeVan.Waf.ProductHistory.Ui.Views.Util;
using SeldeVan.Waf.Utility.Threading;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    /// <summary>
    /// Owns the history manager subscription, so Dispose and the finalizer are the places that end
    /// background work and event registration.
    /// </summary>
    internal class TaskDataViewViewModel : NotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Holds the task source collection and the filtered view bound as Tasks; the source is
        /// replaced on every full reload, while the Filter handler stays attached to the view
        /// source itself.
        /// </summary>
        private CollectionViewSource cvsWorkData;
        private readonly IProductSessionRepository productSessionRepository;
        private readonly IProductHistoryContext productHistoryContext;
        private readonly ITaskDataViewModelFactory taskDataViewModelFactory;
        private readonly IUserDataRepository userDataRepository;
        private readonly IProductHistoryManager productHistoryManager;
        private readonly IProductInfoRepository productInfoRepository;
        private readonly IErrorHandler errorHandler;
        private readonly IBusinessTaskLogger businessTaskLogger;
        /// <summary>
        /// Stays null until a valid product identification is resolved, and while it is null every
        /// reload request is ignored.
        /// </summary>
        private Services.Product product;
        /// <summary>
        /// Latest ExecutionDate in the loaded source, or null when the source is empty;
        /// NotifyChange uses it as the starting point for incremental reloads.
        /// </summary>
        private DateTime? lastKnownTimeStamp;
        /// <summary>
        /// Set while IsAllDetailsVisible expands or collapses tasks in bulk, so each single
        /// IsExpanded change does not re-raise the aggregate property.
        /// </summary>
        private bool ignoreTaskIsExpandedPropertyChanged;
        private readonly IDispatcher dispatcher;
        private readonly IThreadingServices threadingServices;
        /// <summary>
        /// The only reload that may run; a new reload first cancels or waits for it and then
        /// disposes it.
        /// </summary>
        private CancelableTask updateTaskListTask;
        /// <summary>
        /// Mirrors the last ServiceBusy/ServiceNotBusy notification and is copied into
        /// IsUpdateInProgress after every list change.
        /// </summary>
        private bool isServiceBusy;
        private bool isDisposed;
        private string currentWorkText;
        private bool isCurrentWorkSelected;
        private bool isAllWorkSelected;
        private bool isFromToSelected;
        private DateTime? fromDate;
        private DateTime? toDate;
        private ObservableCollection<Services.TaskTypes> selectedTaskTypes;
        private string searchDescription;
        private string searchUserId;
        private string searchWorkOrderNo;
        private Cursor cursor;
        private bool isUpdateInProgress;
        private ObservableCollection<CorruptedTask> corruptedTaskList;
        public string CurrentWorkText
        {
            get => currentWorkText;
            set
            {
                if (currentWorkText == value) return;
                currentWorkText = value;
                RaisePropertyChanged(() => CurrentWorkText);
            }
        }

        /// <summary>
        /// The three mode flags behave like radio buttons. Setting one to true first clears the
        /// other two; their setters see this flag still false, so the nested calls return without
        /// recursing. The chosen mode then starts a reload. Setting one to false clears all three
        /// and loads nothing.
        /// </summary>
        public bool IsCurrentWorkSelected
        {
            get => isCurrentWorkSelected;
            set
            {
                if (isCurrentWorkSelected == value) return;
                IsAllWorkSelected = false;
                IsFromToSelected = false;
                isCurrentWorkSelected = value;
                RaisePropertyChanged(() => IsCurrentWorkSelected);
                if (IsCurrentWorkSelected)
                {
                    UpdateTaskListAsync();
                }
            }
        }

        /// <summary>
        /// Same exclusive pattern as IsCurrentWorkSelected; in this mode the request carries
        /// neither CurrentSession nor a date range.
        /// </summary>
        public bool IsAllWorkSelected
        {
            get => isAllWorkSelected;
            set
            {
                if (isAllWorkSelected == value) return;
                IsCurrentWorkSelected = false;
                IsFromToSelected = false;
                isAllWorkSelected = value;
                RaisePropertyChanged(() => IsAllWorkSelected);
                if (IsAllWorkSelected)
                {
                    UpdateTaskListAsync();
                }
            }
        }

        /// <summary>
        /// Same exclusive pattern; only in this mode are FromDate and ToDate copied into the
        /// request.
        /// </summary>
        public bool IsFromToSelected
        {
            get => isFromToSelected;
            set
            {
                if (isFromToSelected == value) return;
                IsCurrentWorkSelected = false;
                IsAllWorkSelected = false;
                isFromToSelected = value;
                RaisePropertyChanged(() => IsFromToSelected);
                if (IsFromToSelected)
                {
                    UpdateTaskListAsync();
                }
            }
        }

        /// <summary>
        /// Exposes the current thread culture's short date pattern so the date pickers match the
        /// user's locale.
        /// </summary>
        public string DateFormat => Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;

        /// <summary>
        /// Every change starts a reload, even when the from/to mode is not active and the dates are
        /// therefore not sent.
        /// </summary>
        public DateTime? FromDate
        {
            get => fromDate;
            set
            {
                if (fromDate == value) return;
                fromDate = value;
                RaisePropertyChanged(() => FromDate);
                UpdateTaskListAsync();
            }
        }

        /// <summary>
        /// The equality check compares the raw value, and the stored value is pushed to the last
        /// millisecond of its day, so the range includes the whole end day.
        /// </summary>
        public DateTime? ToDate
        {
            get => toDate;
            set
            {
                if (toDate == value) return;
                toDate = value;
                // For example, a value at 14:30 on some day becomes 00:00 of the next day minus 1
                // ms, that is 23:59:59.999 of the same day.
                if (value != null) toDate = value.Value.Date.AddDays(1).AddMilliseconds(-1);
                RaisePropertyChanged(() => ToDate);
                UpdateTaskListAsync();
            }
        }

        public ICollectionView Tasks => cvsWorkData.View;

        /// <summary>
        /// Walks the filtered, sorted view and returns all notes first, then every other task, each
        /// group keeping its view order.
        /// </summary>
        public IList<TaskBaseViewModel> TasksForPrint
        {
            get
            {
                var notesList = new List<NotesViewViewModel>();
                var taskList = new List<TaskBaseViewModel>();

                foreach (var task in cvsWorkData.View)
                {
                    if (task.GetType() == typeof (NotesViewViewModel))
                    {
                        notesList.Add(task as NotesViewViewModel);
                    }
                    else
                    {
                        taskList.Add(task as TaskBaseViewModel);
                    }
                }

                return notesList.Concat(taskList).ToList();
            }
        }

        /// <summary>
        /// Starts empty in the constructor, and while it is empty FilterTaskTypes rejects every
        /// task, so nothing is shown until types are added.
        /// </summary>
        public ObservableCollection<Services.TaskTypes> SelectedTaskTypes
        {
            get => selectedTaskTypes;
            private set
            {
                selectedTaskTypes = value;
                RaisePropertyChanged(() => SelectedTaskTypes);
            }
        }

        /// <summary>
        /// The three search setters raise no change notification of their own; they only re-run the
        /// view filter over loaded tasks and make no service call.
        /// </summary>
        public string SearchDescription
        {
            get => searchDescription;
            set
            {
                if (searchDescription == value) return;
                searchDescription = value;
                RefreshTaskList();
            }
        }

        public string SearchUserId
        {
            get => searchUserId;
            set
            {
                if (searchUserId == value) return;
                searchUserId = value;
                RefreshTaskList();
            }
        }

        public string SearchWorkOrderNo
        {
            get => searchWorkOrderNo;
            set
            {
                if (searchWorkOrderNo == value) return;
                searchWorkOrderNo = value;
                RefreshTaskList();
            }
        }

        /// <summary>
        /// Returns whether the selected product is older than Tea2
        /// </summary>
        public bool IsProductOlderThenTea2 => IsProductSelected && (product.Architecture == Waf.Services.Common.ArchitectureType.TeaType || product.Architecture == Waf.Services.Common.ArchitectureType.OldType);

        /// <summary>
        /// The DependsOnProperty attribute ties this flag to Tasks, so a new Tasks notification
        /// also refreshes it.
        /// </summary>
        [DependsOnProperty("Tasks")]
        public bool IsAllDetailsVisible
        {
            get
            {
                // True only when the view has items and every visible expandable task is expanded;
                // a view holding only non-expandable tasks also counts as true.
                return !Tasks.IsEmpty && ExpandableTasks.All(t => t.IsExpanded);
            }
            set
            {
                if (IsAllDetailsVisible == value) return;
                // The flag is reset in finally so that an exception inside a task's setter cannot
                // leave per-task notifications switched off.
                ignoreTaskIsExpandedPropertyChanged = true;
                try
                {
                    foreach (var task in ExpandableTasks.Where(t => t.IsExpanded != value))
                    {
                        task.IsExpanded = value;
                    }
                }
                finally
                {
                    ignoreTaskIsExpandedPropertyChanged = false;
                }
                RaisePropertyChanged(() => IsAllDetailsVisible);
            }
        }

        /// <summary>
        /// Gets only expandable tasks. Required because some tasks do not support IsExpanded and others may not be rendered.
        /// </summary>
        private IEnumerable<TaskBaseViewModel> ExpandableTasks => Tasks.Cast<TaskBaseViewModel>().Where(t => IsTaskTypeExpandable(t.TaskType));

        /// <summary>
        /// Compares every enum value against the selection; it is used only to log "(All)" instead
        /// of a long list of type names.
        /// </summary>
        private bool IsAllTaskTypesSelected => Enum.GetValues(typeof(Services.TaskTypes)).Cast<Services.TaskTypes>()
            .All(taskType => SelectedTaskTypes.Contains(taskType));

        public Cursor Cursor
        {
            get => cursor;
            set
            {
                cursor = value;
                RaisePropertyChanged(() => Cursor);
            }
        }

        public bool IsUpdateInProgress
        {
            get => isUpdateInProgress;
            set
            {
                isUpdateInProgress = value;
                RaisePropertyChanged(() => IsUpdateInProgress);
            }
        }

        /// <summary>
        /// Each set hooks the new collection so that any add or remove re-raises CorruptedTaskList,
        /// letting bindings on the list, such as counts, re-evaluate.
        /// </summary>
        public ObservableCollection<CorruptedTask> CorruptedTaskList
        {
            get => corruptedTaskList;
            set
            {
                corruptedTaskList = value;

                corruptedTaskList.CollectionChanged  += (sender, args) =>
                {
                    RaisePropertyChanged(() => CorruptedTaskList);
                };
                RaisePropertyChanged(() => CorruptedTaskList);
            }
        }

        /// <summary>
        /// Checks the loaded product, while IsProductIdentificationValid checks the identification
        /// in the context; the two differ until RefreshIfNoProduct loads the product.
        /// </summary>
        private bool IsProductSelected => product?.ProductId != null && (product.ProductId.ChassisId != null || !string.IsNullOrEmpty(product.ProductId.Vin));

        private bool IsProductIdentificationValid => productHistoryContext.ProductIdentification.ChassisId != null
                                                     || !string.IsNullOrEmpty(productHistoryContext.ProductIdentification.Vin);

        /// <summary>
        /// A new command is built on each get; both commands can always execute.
        /// </summary>
        public ICommand OpenTaskCommand => new DelegateCommand(OpenTaskExecute, CanOpenTaskExecute);

        private bool CanOpenTaskExecute(object arg)
        {
            return true;
        }

        private void OpenTaskExecute(object obj)
        {
            // The command parameter must be a boxed Guid matching a view model Id in the filtered
            // view; Single throws if the task is hidden by a filter or appears twice.
            var taskId = (Guid) obj;
            var vm = Tasks.Cast<TaskBaseViewModel>().Single(task => task.Id == taskId);
            ShowPopupWindow(vm);
        }

        private void ShowPopupWindow(TaskBaseViewModel vm)
        {
            string title;
            WafPopupWindow popup;
            FrameworkElement content;
            // Only ECU information and stored parameter tasks have detail popups, which matches
            // their being non-expandable in the grid; any other type throws here.
            switch (vm.TaskType)
            {
                case Services.TaskTypes.EcuInformation:
                    title = UiTexts.hdrControlUnitInformation;
                    content = GetEcuInformationPopupBaseView((EcuInformationViewViewModel)vm);
                    // The ECU popup opens at the larger level with an explicit 1010 by 700 size,
                    // whereas the stored parameter popup uses the level default.
                    popup = new WafPopupWindow(content, title, true, WafPopupWindow.WindowSize.Level2, 1010, 700);
                    break;
                case Services.TaskTypes.StoredParameterInformation:
                    title = UiTexts.hdrStoredParameterValues;
                    content = GetStoredParameterPopupBaseView((StoredParameterViewModel) vm);
                    popup = new WafPopupWindow(content, title, true, WafPopupWindow.WindowSize.Level1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            popup.ShowDialog();
        }

        private EcuInformationPopupBaseView GetEcuInformationPopupBaseView(EcuInformationViewViewModel ecuInformationViewViewModel)
        {
            var vm = new EcuInformationPopupBaseViewModel
            {
                EcuInformationViewViewModel = ecuInformationViewViewModel,
                PrintCurrentWorkOrderNumber = IsCurrentWorkSelected
            };

            // Children are loaded before the view is built, so the popup opens with its detail
            // rows present; the print flag follows the current work mode.
            vm.EcuInformationViewViewModel.LoadChildren();

            return new EcuInformationPopupBaseView(vm);
        }

        private StoredParameterPopupBaseView GetStoredParameterPopupBaseView(StoredParameterViewModel storedParameterViewModel)
        {
            var vm = new StoredParameterPopupBaseViewModel
            {
                StoredParameterViewModel = storedParameterViewModel,
                PrintCurrentWorkOrderNumber = IsCurrentWorkSelected
            };

            vm.StoredParameterViewModel.LoadChildren();

            return new StoredParameterPopupBaseView(vm);
        }

        public ICommand OpenCorruptedTasksCommand => new DelegateCommand(OpenCorruptedTasksExecute, CanOpenCorruptedTasksExecute);

        private bool CanOpenCorruptedTasksExecute(object arg)
        {
            return true;
        }

        private void OpenCorruptedTasksExecute(object obj)
        {
            // The popup receives the live corrupted-task collection, so entries added while it is
            // open go into the same list.
            var vm = new CorruptedTasksViewModel(CorruptedTaskList);
            var popupBase = new CorruptedTasksPopupBaseViewModel()
            {
                CorruptedTasksViewModel = vm
            };

            var content = new CorruptedTasksPopupBaseView(popupBase);
            var popup = new WafPopupWindow(content, UiTexts.hdrCorruptedTasks, true, WafPopupWindow.WindowSize.Level1);
            popup.ShowDialog();
        }

        public TaskDataViewViewModel(IProductSessionRepository psr, IProductInfoRepository pir, IProductHistoryContext phc, ITaskDataViewModelFactory tdvmf, 
            IUserDataRepository udr, IProductHistoryManager phm, IErrorHandler eh, IBusinessTaskLogger btl, IDispatcher dispatcher, IThreadingServices threadingServices)
        {
            // Fields are written directly so that no setter raises notifications or starts a
            // reload before the dependencies are assigned; the default range runs from today 00:00
            // to today 23:59:59.999.
            fromDate = DateTime.Now.Date;
            toDate = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
            searchDescription = string.Empty;
            searchUserId = string.Empty;
            searchWorkOrderNo = string.Empty;
            productSessionRepository = psr;
            productHistoryContext = phc;
            taskDataViewModelFactory = tdvmf;
            userDataRepository = udr;
            productHistoryManager = phm;
            errorHandler = eh;
            businessTaskLogger = btl;
            this.dispatcher = dispatcher;
            this.threadingServices = threadingServices;
            productInfoRepository = pir;

            CorruptedTaskList = new ObservableCollection<CorruptedTask>();

            // The handler is attached after assignment because the private setter only raises
            // PropertyChanged; later type changes re-run the filter.
            SelectedTaskTypes = new ObservableCollection<Services.TaskTypes>();
            SelectedTaskTypes.CollectionChanged += SelectedTaskTypesOnCollectionChanged;

            // Must run before SetCurrentWorkProperties, because the first reload and the Tasks
            // property both need the collection view source.
            InitTaskList();

            try
            {
                Tracer.TraceVerbose("ProductIdentification: {0}", productHistoryContext.ProductIdentification);

                //ProductIdentification only not empty when coming from VRS / DocView
                if (IsProductIdentificationValid)
                {
                    // The product is resolved before the current work mode is set, so that setting
                    // the mode can start the first load; without a product that load is skipped.
                    product = productInfoRepository.GetProductInfo(productHistoryContext.ProductIdentification);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Error while trying to retrieve the product info.");
            }

            try
            {
                // Setting the current session as the default mode triggers the initial load.
                // Registration follows, so failures in either step are only traced and the screen
                // stays empty instead of failing to construct.
                SetCurrentWorkProperties();
                RegisterProductHistoryManager();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Error while setting up SetCurrentWorkProperties() and RegisterProductHistoryManager().");
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization; the
        /// manager reference may already be finalized, hence the null check and catch-all.
        /// </summary>
        ~TaskDataViewViewModel()
        {
            try
            {
                productHistoryManager?.UnregisterProductHistoryEvents();
            }
            catch
            {
                // No exception are allowed to leave the finalizer, so ignore them
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {

            // Repeat calls are no-ops; managed cleanup disposes the running reload task only when
            // called from Dispose.
            if (isDisposed)
            {
                return;
            }

            if (disposing)
            {
                //Dispose managed resources.
                updateTaskListTask?.Dispose();
                if (productHistoryManager != null)
                {
                    productHistoryManager.ProductHistoryChanged -= ProductHistoryChanged;
                    productHistoryManager.UnregisterProductHistoryEvents();
                }
            }

            isDisposed = true;
        }

        private void SelectedTaskTypesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            RefreshTaskList();
        }

        private void TaskPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // Per-task expand changes update the aggregate "all details" flag except during the
            // bulk change made by IsAllDetailsVisible.
            if ((eventArgs.PropertyName == nameof(TaskBaseViewModel.IsExpanded) && ignoreTaskIsExpandedPropertyChanged == false))
            {                        
                RaisePropertyChanged(() => IsAllDetailsVisible);
            }

            // Forwards a task's "IsLoading" change to listeners of IsLoadingTaskChanged without
            // saying which task changed.
            if(IsLoadingTaskChanged!= null && eventArgs.PropertyName == "IsLoading")
            {
                IsLoadingTaskChanged();
            }
        }

        public event Action IsLoadingTaskChanged;
        public void Refresh()
        {
          
            UpdateTaskListAsync();
           
        }

        /// <summary>
        /// Readings of DTCs, ECU information and stored parameters are shown through popups or
        /// fixed rows, so bulk expand/collapse skips them.
        /// </summary>
        public static bool IsTaskTypeExpandable(Services.TaskTypes taskType) => taskType != Services.TaskTypes.ReadingDtc
                                                                                && taskType != Services.TaskTypes.EcuInformation
                                                                                && taskType!=Services.TaskTypes.StoredParameterInformation; // Store Parameter Information task is not expandable

        private void SetIsUpdateInProgress()
        {
            // Called after list updates as well as on busy notifications, so the progress
            // indicator always reflects the latest service state.
            IsUpdateInProgress = isServiceBusy;
            Tracer.TraceVerbose("isServiceBusy: {0}", isServiceBusy);
        }

        private void SetCurrentWorkProperties()
        {
            // Assumes a product session is present; a null session throws here, which the
            // constructor only traces.
            var session = productHistoryContext.ProductSession;

            CurrentWorkText = string.Format(UiTexts.strCurrentWork, session.CreatedDate.ToString("G"));    //G - General format (short date + long time)
            // When the mode is already current work this causes no reload, which is why
            // RefreshIfNoProduct starts one explicitly afterwards.
            IsCurrentWorkSelected = true;
        }

        private void InitTaskList()
        {
            cvsWorkData = new CollectionViewSource
            {
                Source = new ObservableCollection<TaskBaseViewModel>()
            };
            // The filter is attached to the view source once; views created after the source is
            // replaced use the same handler.
            cvsWorkData.Filter += FilterTasks;
        }

        private void UpdateTaskListAsync(DateTime? timeStamp = null)
        {
            // Nothing can be requested without a product, so mode and date changes before a
            // product is known do nothing.
            if (!IsProductSelected)
            {
                return;
            }

            const int cancellationTimeout = 10; //default 10 secs
            if (updateTaskListTask != null)
            {
                var cancellationTimeoutTimeSpan = TimeSpan.FromSeconds(cancellationTimeout);

                // A full reload (null timestamp) cancels the previous run, whose results would be
                // replaced anyway. An incremental reload only waits, so earlier merged results
                // still reach the list. Both wait at most 10 seconds.
                if (timeStamp == null)
                {
                    updateTaskListTask.CancelAndWait(cancellationTimeoutTimeSpan);
                }
                else
                {
                    updateTaskListTask.Wait(cancellationTimeoutTimeSpan);
                }

                // Disposed whether or not the wait ended in time, before the field is replaced.
                updateTaskListTask.Dispose();
            }

            ITaskFactory taskFactory = threadingServices.TaskFactory;

            // Runs on a task factory from the threading services; the token is checked after the
            // service call and before handing results to the UI thread.
            updateTaskListTask = CancelableTask.StartNew(taskFactory, (cancellationToken) =>
            {
                UpdateTaskList(timeStamp, cancellationToken);
            });
        }

        private void UpdateTaskList(DateTime? timeStamp, CancellationToken cancellationToken)
        {
            LoggingRule loggingRule = GetViewWorkLoggingRule();
            // Entry and exit messages are logged under a rule chosen by the active mode, and the
            // dates are logged even outside the from/to mode.
            businessTaskLogger.LogEntryMessageFor(loggingRule, FromDate, ToDate);         
            bool success = false;
            Cursor = Cursors.Wait;

            try
            {
                List<TaskBaseViewModel> taskList = GetTaskList(timeStamp, cancellationToken);

                if (!cancellationToken.IsCancellationRequested)
                {
                    // Results are merged on the dispatcher, because the source collection is bound
                    // to the UI; cancelled runs drop their results here.
                    dispatcher.BeginInvoke(new Action(() => { UpdateWorkData(timeStamp, taskList); }));
                }

                success = true;
            }
            catch (Exception exception)
            {
                errorHandler.HandleException(exception);
            }
            finally
            {
                // The wait cursor is cleared in finally so a failed service call does not leave it
                // showing.
                Cursor = null;
            }

            businessTaskLogger.LogExitMessageFor(loggingRule, success ? "OK" : "NOK");
        }

        /// <summary>
        /// Chooses the logging rule by mode; the last rule also covers the case where no mode is
        /// selected.
        /// </summary>
        private LoggingRule GetViewWorkLoggingRule()
        {
            if (IsCurrentWorkSelected)
            {
                return LoggingRule._0072;
            }
            else if (IsAllWorkSelected)
            {
                return LoggingRule._0143;
            }
            else
            {
                return LoggingRule._0074;
            }
        }

        private List<TaskBaseViewModel> GetTaskList(DateTime? timeStamp, CancellationToken cancellationToken)
        {
            var request = GetTaskListRequest(timeStamp);

            Tracer.TraceVerbose("Retrieving task list for FirstTime={0}, LastTime={1}, LanguageCode={2}, CurrentSession={3}, LastKnownTimeStamp={4}, TaskType={5}, TaskId={6}", request.FirstTime, request.LastTime, request.LanguageCode, request.CurrentSession, request.LastKnownTimeStamp, request.TaskType, request.TaskId);

            var taskDataList = productSessionRepository.GetTaskList(request);

            // The repository call itself cannot be interrupted, so cancellation is honoured only
            // once it returns, by skipping view model creation.
            if(cancellationToken.IsCancellationRequested)
            {
                return new List<TaskBaseViewModel>();
            }

            return CreateViewModelsFor(taskDataList);
        }

        private void UpdateWorkData(DateTime? timeStamp, List<TaskBaseViewModel> taskList)
        {
            UpdateWorkDataSource(timeStamp, taskList);

            // Sorting is reset to newest first only on a full reload, so incremental merges keep
            // whatever column sort the user chose.
            if (timeStamp != null) return;
            cvsWorkData.SortDescriptions.Clear();
            cvsWorkData.SortDescriptions.Add(new SortDescription("ExecutionDate", ListSortDirection.Descending));
            DataGridColumnSortDirectionTracker.SetSortDirection("ExecutionDate", ListSortDirection.Descending);
        }

        private void UpdateWorkDataSource(DateTime? timeStamp, List<TaskBaseViewModel> taskList)
        {
            var tasks = (ObservableCollection<TaskBaseViewModel>)cvsWorkData.Source;
            
            if (timeStamp != null)
            {
                // For an incremental merge, loaded tasks newer than the timestamp are dropped
                // before the fetched ones are appended, so records at the edge are not duplicated;
                // tasks are appended, and the sort puts them in order.
                var rangeToBeRemoved = tasks.Where(x => x.ExecutionDate > timeStamp.Value).ToList();

                foreach (var toBeRemoved in rangeToBeRemoved)
                {
                    tasks.Remove(toBeRemoved);
                }

                tasks.AddRange(taskList);
            }
            else
            {
                // A full reload swaps in a new collection instead of clearing the old one, so the
                // view is rebuilt once.
                tasks = new ObservableCollection<TaskBaseViewModel>(taskList);
                cvsWorkData.Source = tasks;
            }
            
            RaisePropertyChanged(() => Tasks);

            // For example, loaded tasks at 10:00 and 10:05 give a last known timestamp of 10:05;
            // an empty list resets it to null, which turns the next NotifyChange into a full
            // reload.
            if (tasks.Count > 0)
            {
                lastKnownTimeStamp = tasks.Max(x => x.ExecutionDate);
            }
            else
            {
                lastKnownTimeStamp = null;
            }

            SetIsUpdateInProgress();
        }

        private Services.GetTaskListRequest GetTaskListRequest(DateTime? timeStamp, Guid? taskId = null, Services.TaskTypes? taskType = null)
        {
            // Built for both list loads and single-task lookups; UpdateTask fills TaskId and
            // TaskType, and the language follows the current user's preferred language.
            var request = new Services.GetTaskListRequest
            {
                Product = product,
                LanguageCode = userDataRepository.GetUserPreferredLanguageCode(userDataRepository.GetCurrentUserId()),
                LastKnownTimeStamp = timeStamp,
                TaskId = taskId,
                TaskType = taskType
            };

            // All-work mode sets neither CurrentSession nor the date range.
            if (IsCurrentWorkSelected)
            {
                request.CurrentSession = true;
            }
            else if (IsFromToSelected)
            {
                request.FirstTime = FromDate;
                request.LastTime = ToDate;
            }

            return request;
        }

        /// <summary>
        /// Every created view model is subscribed to TaskPropertyChanged, so expand and loading
        /// changes reach this view model; voltage measurements are left out when
        /// IsProductOlderThenTea2 is true.
        /// </summary>
        private List<TaskBaseViewModel> CreateViewModelsFor(IEnumerable<Services.TaskData> taskDataList)
        {
            if (IsProductOlderThenTea2)
            {
                //Filter out voltage measurements
                taskDataList = taskDataList.Where(x => x.TaskType != Services.TaskTypes.VoltageMeasurement);
            }

            var taskList = taskDataViewModelFactory.CreateFor(taskDataList, product).ToList();

            foreach (var taskBaseViewModel in taskList)
            {
                taskBaseViewModel.PropertyChanged += TaskPropertyChanged;
            }

            return taskList;
        }

        private void FilterTasks(object sender, FilterEventArgs e)
        {
            // Items that are not task view models are always hidden.
            var task = e.Item as TaskBaseViewModel;

            if (task != null)
            {
                // The filters run as a chain: each returns at once after a rejection, so a task
                // must pass the type check and all three text searches.
                FilterTaskTypes(task, e);

                FilterText(task.Description, SearchDescription, e);
                FilterText(task.UserId, SearchUserId, e);
                FilterText(task.WorkOrderNo, SearchWorkOrderNo, e);

                // Each item evaluated raises the aggregate expand flag again, because the set of
                // visible expandable tasks may have changed.
                RaisePropertyChanged(() => IsAllDetailsVisible);
            }
            else
            {
                e.Accepted = false;
            }
        }

        private void FilterTaskTypes(TaskBaseViewModel task, FilterEventArgs e)
        {
            if (!e.Accepted) return;

            if (!SelectedTaskTypes.Contains(task.TaskType))
            {
                e.Accepted = false;
            }
        }

        private void FilterText(string taskText, string searchText, FilterEventArgs e)
        {
            if (!e.Accepted) return;          
            // A blank or whitespace search accepts everything, but once text is entered a task
            // with null text is rejected.
            if (string.IsNullOrWhiteSpace(searchText)) return;

            // The match is a case-insensitive substring test through ToLower with the current
            // culture, so searching "oil" accepts "Oil change".
            if (taskText == null || !taskText.ToLower().Contains(searchText.ToLower()))
            {
                e.Accepted = false;
            }
        }

        private void RefreshTaskList()
        {
            // Logs the current filter criteria, with null searches logged as empty, and then
            // re-filters the loaded items without calling the service.
            string selectedTaskTypesText = IsAllTaskTypesSelected
                ? "(All)"
                : string.Join(", ", SelectedTaskTypes.Select(taskType => taskType.ToString()));

            businessTaskLogger.LogEntryMessageFor(LoggingRule._0144, selectedTaskTypesText, SearchDescription ?? string.Empty, SearchUserId ?? string.Empty, SearchWorkOrderNo ?? string.Empty);

            bool success = false;
            try
            {
                Tasks.Refresh();
                success = true;
            }
            catch (Exception exception)
            {
                errorHandler.HandleException(exception);
            }

            businessTaskLogger.LogExitMessageFor(LoggingRule._0144, success ? "OK" : "NOK");
        }

        #region ProductHistoryManager events

        private void RegisterProductHistoryManager()
        {
            // Registration happens before the handler is attached; events raised between the two
            // calls are not seen.
            productHistoryManager.RegisterProductHistoryEvents();
            productHistoryManager.ProductHistoryChanged += ProductHistoryChanged;
        }

        private void ProductHistoryChanged(object sender, ProductHistoryChangedEventArgs e)
        {
            // Notifications may arrive on any thread, so they are queued on the main view's
            // dispatcher at ContextIdle, after pending UI work.
            MainView.Instance.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new ProductHistoryChangedHandler(ProductHistoryChangedOnUiThread), e);
        }

        private delegate void ProductHistoryChangedHandler(ProductHistoryChangedEventArgs e);
        /// <summary>
        /// Runs on the UI thread; any notification type not listed throws.
        /// </summary>
        private void ProductHistoryChangedOnUiThread(ProductHistoryChangedEventArgs e)
        {
            Tracer.TraceVerboseEntered(e.NotificationType);

            switch (e.NotificationType)
            {
                case Services.NotificationType.ServiceBusy:
                    isServiceBusy = true;
                    SetIsUpdateInProgress();
                    break;
                case Services.NotificationType.ServiceNotBusy:
                    isServiceBusy = false;
                    SetIsUpdateInProgress();
                    break;
                case Services.NotificationType.ProductHistoryEmpty:
                    // An empty history first tries to pick up a newly identifiable product;
                    // otherwise it reloads incrementally from the last known timestamp.
                    if (!RefreshIfNoProduct())
                    {
                        NotifyChange();
                    }
                    break;
                case Services.NotificationType.ProductAdded:
                    if (!RefreshIfNoProduct())
                    {
                        // A start time without an id asks for an incremental reload; any other
                        // form refreshes the task with that id or falls back to NotifyChange.
                        if (e.StartTime != null && !e.Id.HasValue)
                        {
                            //Database timestamps rounds to seconds, so subtract 1 seconds to assure the first record is not missed
                            var timeStamp = e.StartTime.Value.AddSeconds(-1);
                            // For example, a start time of 10:00:05 gives 10:00:04, so loaded
                            // tasks after 10:00:04 are replaced by the fetched ones.
                            UpdateTaskListAsync(timeStamp);
                        }
                        else
                        {
                            UpdateTasks(e.Id);
                        }
                    }
                    break;
                case Services.NotificationType.AddCorruptedTaskAddError:
                    AddCorruptedTaskAddError(e);
                    break;
                case Services.NotificationType.AddCorruptedTaskUpdateError:
                    AddCorruptedTaskUpdateError(e.Id);
                    break;
                case Services.NotificationType.AddCorruptedTaskAddFreezeFramesError:
                    AddCorruptedTaskAddFreezeFramesError();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            Tracer.TraceVerboseLeaving();
        }

        public void NotifyChange()
        {
            Tracer.TraceVerboseEntered();
            // Passes the last known timestamp for an incremental merge; when the list is empty it
            // is null, which makes this a full reload that cancels any running one.
            UpdateTaskListAsync(lastKnownTimeStamp);
            Tracer.TraceVerboseLeaving();
        }

        private void UpdateTasks(Guid? id)
        {
            Tracer.TraceVerboseEntered(id);
            // A null id, or one not present in the loaded source, falls back to an incremental
            // reload.
            var tasks = id == null ? new List<TaskBaseViewModel>() : ((ObservableCollection<TaskBaseViewModel>)cvsWorkData.Source).Where(vm => vm.TaskId == id.Value).ToList();
            if (!tasks.Any())
            {
                Tracer.TraceVerbose("Task with id '{0}' was not found in loaded task list.", id);
                NotifyChange();
                Tracer.TraceVerboseLeaving();
                return;
            }
            // Several view models can share one TaskId with different task types, so each match is
            // notified and reloaded on its own.
            foreach (var task in tasks)
            {
                Tracer.TraceVerbose("NotifyChange on TaskId={0} TaskType={1}", task.TaskId, task.TaskType);
                task.NotifyChange();
                UpdateTask(task.TaskId, task.TaskType);
            }
            Tracer.TraceVerboseLeaving();
        }


        /// <summary>
        /// Retrieves the updated item data for the given task and updates the item in the view model that
        /// is about to be displayed.
        /// </summary>
        /// <param name="taskId">Unique in the database, but not in the view model! Depending on the task type one view item
        /// can contain multiple database records. (ex: MonitorItemInfo)</param>
        /// <param name="taskType">Database allows multiple tasks with the same task id but different task type. (ex: 62c7ace7-815b-0b9f-1baf-d5060caaaac2 StoredParameterInformation, FreezeFrames)</param>
        private void UpdateTask(Guid taskId, Services.TaskTypes taskType)
        {
            Tracer.TraceVerboseEntered(taskId, taskType);
            // Uses the same mode and date settings as list loads, narrowed to one TaskId and
            // TaskType; the call runs on the dispatcher thread.
            var request = GetTaskListRequest(null, taskId, taskType);

            // Get database task
            var taskDataList = productSessionRepository.GetTaskList(request);

            // When the database returns duplicates, all of them are traced and the first one is
            // used.
            if (taskDataList.Count() > 1)
            {
                Trace.TraceWarning("Database returns more than one element.");
                foreach (var template in taskDataList)
                {
                    Trace.TraceWarning("Database Id: {0}, TaskId: {1}, ExecutionDate: {2}", template.Id, template.TaskId, template.ExecutionDate);
                }
            }
            // A task missing from the database leaves the view model unchanged and does not
            // refresh the view.
            var taskData = taskDataList.FirstOrDefault();
            if (taskData == null)
            {
                Tracer.TraceError("Task not found in database with TaskId({0}) and TaskType({1}).", taskId, taskType);
                return;
            }

            // Get current displayed task
            var taskViewModelCollection = ((ObservableCollection<TaskBaseViewModel>)cvsWorkData.Source)
                .Where((vm) => vm.TaskId == taskData.TaskId && vm.TaskType == taskData.TaskType);

            // Duplicates in the source are handled the same way: they are traced and only the
            // first match is updated.
            if (taskViewModelCollection.Count() > 1)
            {
                Trace.TraceWarning("ViewModel returns more than one element.");
                foreach (var vm in taskViewModelCollection)
                {
                    Trace.TraceWarning("ViewModel Id: {0}, TaskId: {1}, ExecutionDate: {2}", vm.Id, vm.TaskId, vm.ExecutionDate);
                }
            }
            var taskViewModel = taskViewModelCollection.FirstOrDefault();
            if (taskViewModel == null)
            {
                Tracer.TraceError("TaskId({0}) and TaskType({1}) did not return a valid TaskBaseViewModel!", taskData.TaskId, taskData.TaskType);
                return;
            }

            // Updates the existing view model in place, then refreshes the view so filters and
            // sorting see the new data.
            taskViewModel.SetTaskData(taskData);

            Tasks.Refresh();
            SetIsUpdateInProgress();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Will we have a selected product? We should if ProductIdentification is valid. </summary>
        /// <remarks> When a vehicle is diagnosed via DiagnosticUi, then it will be added if valid.
        /// However the event does not always contain the needed information in ProductIdentification and therefore it should be checked
        /// if there is a valid product. If no we should refresh the main view (status bar) but also take care that the the grid 
        /// gets updated so it will start listening on product events.  </remarks>
        private bool RefreshIfNoProduct()
        {
            Tracer.TraceVerboseEntered();
            // Returns false when a product is already loaded or the identification is still
            // unusable, so the caller does its normal handling.
            if (IsProductSelected || !IsProductIdentificationValid)
            {
                Tracer.TraceVerboseLeaving(false);
                return false;
            }

            ((MainViewViewModel)MainView.Instance.DataContext).Refresh();
            // Update SearchProductInfo
            product = productInfoRepository.GetProductInfo(productHistoryContext.ProductIdentification);
            // Order matters: the product must be loaded before the mode is set and before the full
            // reload, because both read it.
            SetCurrentWorkProperties();
            // Started explicitly, because SetCurrentWorkProperties reloads only when the mode
            // actually changes.
            UpdateTaskListAsync();

            Tracer.TraceVerboseLeaving(true);
            return true;
        }

        private void AddCorruptedTaskAddError(ProductHistoryChangedEventArgs e)
        {
            // The corrupted entry comes straight from the event data, since the failed task never
            // reached the loaded list.
            CorruptedTaskList.Add(new CorruptedTask()
            {
                Id = e.Id,
                TaskType = e.TaskType,
                StartTime = e.StartTime,
                Description = e.Description
            });
        }

        private void AddCorruptedTaskUpdateError(Guid? taskId)
        {
            // Looks up by TaskId in the whole source, not just the filtered view, and records the
            // first match's view model Id; if no task is loaded, nothing is recorded.
            var taskViewModelList = ((ObservableCollection<TaskBaseViewModel>)cvsWorkData.Source).Where((vm) => vm.TaskId == taskId).ToList();

            if (taskViewModelList.Any())
            {
                var taskViewModel = taskViewModelList[0];
                CorruptedTaskList.Add(new CorruptedTask()
                {
                    Id = taskViewModel.Id,
                    TaskType = taskViewModel.TaskType,
                    StartTime = taskViewModel.ExecutionDate,
                    Description = taskViewModel.Description
                });
            }
        }

        /// <summary>
        /// Find potential FreezeFrames task in current view with greatest excutiondate. Add task if exist.
        /// </summary>

        private void AddCorruptedTaskAddFreezeFramesError()
        {
            // Picks the newest freeze-frames task in the whole source, including filtered-out
            // ones; if there is none, nothing is recorded.
            var taskViewModel = ((ObservableCollection<TaskBaseViewModel>)cvsWorkData.Source)
                .Where((vm) => vm.TaskType == Services.TaskTypes.FreezeFrames)
                .OrderByDescending((x) => x.ExecutionDate)
                .FirstOrDefault();

            if (taskViewModel != null)
            {
                CorruptedTaskList.Add(new CorruptedTask()
                {
                    Id = taskViewModel.Id,
                    TaskType = taskViewModel.TaskType,
                    StartTime = taskViewModel.ExecutionDate,
                    Description = taskViewModel.Description
                });
            }
        }

        #endregion
    }
}
