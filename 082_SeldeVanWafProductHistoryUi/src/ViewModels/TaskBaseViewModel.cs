/*
 * The base of the task rows of the product history list: the task's identity, type, time and texts
 * (filtered on by the list), expandable through LazyLoadingViewModel. A task type without details
 * (RCD event) uses this class as it is. SetTaskData takes a refreshed task from the service and
 * marks the details for reloading.
 */
using System;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class TaskBaseViewModel : LazyLoadingViewModel
    {
        private TaskData task;
        private string operationStatus;

        public TaskBaseViewModel(TaskData task)
        {
            this.task = task;
        }

        public Guid Id => task.Id;

        public Guid TaskId => task.TaskId;

        public Guid SessionId => task.SessionId;

        public TaskTypes TaskType => task.TaskType;

        public DateTime ExecutionDate => task.ExecutionDate;

        public string Description => task.Description;

        public string UserId => task.UserId;

        public string WorkOrderNo => task.WorkOrderNo;

        /// <summary>
        /// The status of the task's operation ("Pass", "Fail", ...), shown with the row; set by the
        /// operation rows when their details are read.
        /// </summary>
        public string OperationStatus
        {
            get { return operationStatus; }
            set
            {
                operationStatus = value;
                RaisePropertyChanged(() => OperationStatus);
            }
        }

        public void SetTaskData(TaskData taskData)
        {
            task = taskData;
            RaisePropertyChanged(() => ExecutionDate);
            RaisePropertyChanged(() => Description);
            RaisePropertyChanged(() => UserId);
            RaisePropertyChanged(() => WorkOrderNo);
            NotifyChange();
        }
    }
}
