/*
 * View model for a task-type filter popup. It builds one row per TaskTypes value, sorted by
 * localized text and optionally without SgwMm, splits the rows into two lists, and starts every
 * row selected. Each row notifies the view model when its selection changes so IsAllChecked stays
 * in step, and the canSetAllTaskTypes flag stops that update from being pushed back to every row.
 * Row selection is mirrored into the SelectedTaskTypes collection given from outside and
 * summarised in FilterText, while opening the popup copies the collection back into the rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels.UserControls
{
    public class FilterTaskTypeViewModel : NotifyPropertyChanged
    {
        private string filterText;
        private bool isPopupOpen;
        private bool isAllChecked;
        /// <summary>
        /// The two halves of the sorted rows; they are refilled in place, so rebuilding raises no
        /// TaskTypes1 or TaskTypes2 change.
        /// </summary>
        private IList<TaskTypeRow> taskTypes1 = new List<TaskTypeRow>();
        private IList<TaskTypeRow> taskTypes2 = new List<TaskTypeRow>();
        private ObservableCollection<TaskTypes> selectedTaskTypes;
        /// <summary>
        /// Cleared while IsAllChecked is derived from the rows, so that setting it does not
        /// overwrite every row.
        /// </summary>
        private bool canSetAllTaskTypes = true;
        private bool filterMismatchItem;

        public FilterTaskTypeViewModel()
        {
            CreateTaskTypes();
        }

        public bool FilterMismatchItem
        {
            get { return filterMismatchItem; }
            set
            {
                // Rows are rebuilt only on an actual change, and the rebuilt rows are all selected
                // again.
                if (!filterMismatchItem.Equals(value))
                {
                    filterMismatchItem = value;
                    CreateTaskTypes();

                }
            }
        }

        public string FilterText
        {
            get { return filterText; }
            set
            {
                filterText = value;
                RaisePropertyChanged(() => FilterText);
            }
        }

        public IList<TaskTypeRow> TaskTypes1
        {
            get { return taskTypes1; }
            set
            {
                taskTypes1 = value;
                RaisePropertyChanged(() => TaskTypes1);
            }
        }

        public IList<TaskTypeRow> TaskTypes2
        {
            get { return taskTypes2; }
            set
            {
                taskTypes2 = value;
                RaisePropertyChanged(() => TaskTypes2);
            }
        }

        public ObservableCollection<TaskTypes> SelectedTaskTypes
        {
            get { return selectedTaskTypes; }
            set
            {
                // The current row selection is written into the supplied collection, which adds
                // and removes items, before the text is refreshed.
                selectedTaskTypes = value;
                SetSelectedTaskTypes();
                SetFilterText();
            }
        }

        public bool IsPopupOpen
        {
            get { return isPopupOpen; }
            set
            {
                isPopupOpen = value;
                if (isPopupOpen)
                {
                    // Opening copies the collection into the rows; each row assignment also
                    // recomputes IsAllChecked.
                    SetTaskTypesIsSelected();
                }
                RaisePropertyChanged(() => IsPopupOpen);
            }
        }

        public bool IsAllChecked
        {
            get { return isAllChecked; }
            set
            {
                isAllChecked = value;
                RaisePropertyChanged(() => IsAllChecked);

                // Skipped when the value was derived from the rows, otherwise a user toggle sets
                // every row to the new state.
                if (canSetAllTaskTypes)
                {
                    SetAllTaskTypes(isAllChecked);
                }
            }
        }

        public ICommand CloseCommand
        {
            // Each get returns a new command instance.
            get { return new DelegateCommand(CloseExecute, CanCloseExecute); }
        }

        public ICommand IsSelectedChangedCommand
        {
            get { return new DelegateCommand(IsSelectedChangedExecute, CanIsSelectedChangedExecute); }
        }

        public ICommand OnlyCommand
        {
            get { return new DelegateCommand(OnlyExecute, CanOnlyExecute); }
        }

        public bool CanCloseExecute(object obj) => true;

        public void CloseExecute(object obj)
        {
            IsPopupOpen = false;
        }

        public bool CanOnlyExecute(object obj) => true;

        public void OnlyExecute(object obj)
        {
            // The parameter must be a TaskTypes value, since the cast throws otherwise.
            var selectedTaskType = (TaskTypes)obj;
            foreach (var taskType in TaskTypes1)
            {
                taskType.IsSelected = false;
            }

            foreach (var taskType in TaskTypes2)
            {
                taskType.IsSelected = false;
            }

            // Single throws when the type is in neither list, for example SgwMm while it is
            // filtered out.
            var selectedRow = TaskTypes1.SingleOrDefault(t => t.TaskType == selectedTaskType) ?? TaskTypes2.Single(t => t.TaskType == selectedTaskType);
            selectedRow.IsSelected = true;

            // Clearing the rows does not touch the collection, so these calls push the single
            // selection and refresh the text.
            SetSelectedTaskTypes();
            SetFilterText();

            IsPopupOpen = false;
        }

        public bool CanIsSelectedChangedExecute(object obj) => true;

        /// <summary>
        /// Row changes only update the rows themselves; this step copies them into
        /// SelectedTaskTypes and the text.
        /// </summary>
        public void IsSelectedChangedExecute(object obj)
        {
            SetSelectedTaskTypes();
            SetFilterText();
        }

        public class TaskTypeRow : NotifyPropertyChanged
        {
            private TaskTypes taskType;
            private bool isSelected;

            public event Action IsSelectedChanged;

            public TaskTypes TaskType
            {
                get { return taskType; }
                set
                {
                    taskType = value;
                    RaisePropertyChanged(() => TaskType);
                }
            }

            public bool IsSelected
            {
                get { return isSelected; }
                set
                {
                    isSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                    // Raised on every set, even when the value is unchanged.
                    RaiseIsSelectedChangedIfSubscribersExists();
                }
            }

            private void RaiseIsSelectedChangedIfSubscribersExists()
            {
                if (IsSelectedChanged != null)
                {
                    IsSelectedChanged();
                }
            }
        }

        private void TaskTypeRowOnIsSelectedChanged()
        {
            // With the flag false, the IsAllChecked setter only updates the checkbox state and
            // does not re-apply the value to all rows, which would re-enter this handler.
            canSetAllTaskTypes = false;

            IsAllChecked = TaskTypes1.All(t => t.IsSelected) && TaskTypes2.All(t => t.IsSelected);

            canSetAllTaskTypes = true;
        }

        private void CreateTaskTypes()
        {
            // Sorted by the localized text, so the order follows the UI language.
            List<TaskTypes> taskTypeList = Enum.GetValues(typeof(TaskTypes)).Cast<TaskTypes>().OrderBy(GetTaskTypeText).ToList();
            if (taskTypeList.Count == 0) return;
            EliminateMismatchItem(taskTypeList);
            // The first list takes the extra item on an odd count: 9 types give 5 rows in the
            // first list (indices 0–4) and 4 in the second (indices 5–8).
            int count = taskTypeList.Count / 2;
            if ((count * 2) < taskTypeList.Count) count++;
            CreateTaskTypeList(TaskTypes1, taskTypeList, 0, count);
            CreateTaskTypeList(TaskTypes2, taskTypeList, count, taskTypeList.Count - count);
        }
     
        private string GetTaskTypeText(TaskTypes taskType)
        {
            // The resource key is "str" followed by the enum name.
            string resourceString = $"str{taskType}"; //str<TaskType>
            return UiTexts.ResourceManager.GetString(resourceString);
        }

        private void EliminateMismatchItem(ICollection<TaskTypes> taskTypeList)
        {
            if (filterMismatchItem)
            {
                taskTypeList.Remove(TaskTypes.SgwMm);
            }
        }
        private void CreateTaskTypeList(ICollection<TaskTypeRow> taskTypeRowList, IList<TaskTypes> taskTypeList, int firstIndex, int count)
        {
            // The existing list instance is reused and emptied first.
            taskTypeRowList.Clear();
            for (int i = firstIndex; i < firstIndex + count; i++)
            {
                var taskType = taskTypeList[i];
                var taskTypeRow = CreateTaskTypeRow(taskType);
                taskTypeRowList.Add(taskTypeRow);
            }
        }

        private TaskTypeRow CreateTaskTypeRow(TaskTypes taskType)
        {
            TaskTypeRow ttRow = new TaskTypeRow { TaskType = taskType };
            // The handler is subscribed before the row is selected, so IsAllChecked is recomputed
            // as each row is added.
            ttRow.IsSelectedChanged += TaskTypeRowOnIsSelectedChanged;
            ttRow.IsSelected = true;
            return ttRow;
        }

        private void SetSelectedTaskTypes()
        {
            // Nothing happens until a collection has been supplied.
            if (SelectedTaskTypes == null) return;
            SetSelectedTaskTypesForList(TaskTypes1);
            SetSelectedTaskTypesForList(TaskTypes2);
        }

        private void SetSelectedTaskTypesForList(IEnumerable<TaskTypeRow> taskTypeRows)
        {
            foreach (var taskTypeRow in taskTypeRows)
            {
                if (taskTypeRow.IsSelected)
                {
                    // The Contains checks keep the collection free of duplicates; types without a
                    // row, such as a filtered SgwMm, are left as they are.
                    if (!SelectedTaskTypes.Contains(taskTypeRow.TaskType))
                    {
                        SelectedTaskTypes.Add(taskTypeRow.TaskType);
                    }
                }
                else
                {
                    if (SelectedTaskTypes.Contains(taskTypeRow.TaskType))
                    {
                        SelectedTaskTypes.Remove(taskTypeRow.TaskType);
                    }
                }
            }
        }

        private void SetTaskTypesIsSelected()
        {
            if (SelectedTaskTypes == null) return;
            foreach (var taskTypeRow in TaskTypes1)
            {
                // A row is selected exactly when its type is in the collection.
                taskTypeRow.IsSelected = SelectedTaskTypes.Contains(taskTypeRow.TaskType);
            }
            foreach (var taskTypeRow in TaskTypes2)
            {
                taskTypeRow.IsSelected = SelectedTaskTypes.Contains(taskTypeRow.TaskType);
            }
        }

        private void SetAllTaskTypes(bool isChecked)
        {
            foreach (var taskTypeRow in TaskTypes1)
            {
                taskTypeRow.IsSelected = isChecked;
            }
            foreach (var taskTypeRow in TaskTypes2)
            {
                taskTypeRow.IsSelected = isChecked;
            }
        }

        private void SetFilterText()
        {
            if (SelectedTaskTypes == null) return;

            // The order of checks matters: "All" is tested before the single case, so with only
            // one row in total, one selection shows "All" rather than the type's name.
            if (SelectedTaskTypes.Count == 0)
            {
                FilterText = UiTexts.strNone;
            }
            else if (SelectedTaskTypes.Count == (TaskTypes1.Count + TaskTypes2.Count))
            {
                FilterText = UiTexts.strAll;
            }
            else if (SelectedTaskTypes.Count == 1)
            {
                FilterText = GetTaskTypeText(SelectedTaskTypes[0]);
            }
            else if (SelectedTaskTypes.Count > 1)
            {
                // For example, 3 of 10 types selected formats the text with the count 3.
                FilterText = string.Format(UiTexts.strSelectedTaskTypes, SelectedTaskTypes.Count);
            }
        }
    }
}
