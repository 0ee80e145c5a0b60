using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace SeldeVan.Baf.Utility.Automation
{
    /// <summary>
    /// Property-changed notification by property expression. The Baf utility assembly (046) does not declare it;
    /// only the log collector's domain classes use it, so it stands here under the namespace they name.
    /// </summary>
    [Serializable]
    public abstract class BaseNotify : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var member = (MemberExpression)propertyExpression.Body;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(member.Member.Name));
        }
    }
}
