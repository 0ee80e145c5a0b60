/*
 * Base class for expandable nodes that load their children only when needed. Expanding a node that
 * is marked dirty loads it once. A change notification reloads a node at once if it is expanded,
 * and otherwise only marks it dirty for the next expansion.
 */
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    /// <summary>
    /// This view model has the base class of all view model helper in this app.
    /// </summary>
    internal abstract class LazyLoadingViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Starts as true, so the first expansion always triggers a load.
        /// </summary>
        protected bool IsDirty = true;

        private bool isExpanded;
        private bool isLoading;

        public bool IsLoading
        {
            get { return this.isLoading; }
            set
            {
                this.isLoading = value;
                this.RaisePropertyChanged(() => IsLoading);
            }
        }

        public virtual bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                // The change notification fires only on a real change, but the load check below
                // runs on every assignment, including setting true again.
                if (value != isExpanded)
                {
                    isExpanded = value;
                    RaisePropertyChanged(() => IsExpanded);
                }

                if (isExpanded && IsDirty)
                {
                    LoadChildren();
                    IsDirty = false;
                }
            }
        }

        /// <summary>
        /// An expanded node refreshes at once; a collapsed one only marks itself dirty, which
        /// defers the load to its next expansion.
        /// </summary>
        public virtual void NotifyChange()
        {
            if (IsExpanded)
            {
                LoadChildren();
            }
            else
            {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Sets the busy flag; overrides call this first and must clear IsLoading when their own
        /// loading finishes.
        /// </summary>
        internal virtual void LoadChildren()
        {
            IsLoading = true;
        }
    }
}
