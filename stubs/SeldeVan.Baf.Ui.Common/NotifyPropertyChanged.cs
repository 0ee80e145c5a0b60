/*
 * Stand-in for SeldeVan.Baf.Ui.Common.NotifyPropertyChanged (the maker's UI framework, not to be had):
 * the view-model base the UI parts derive from. RaisePropertyChanged takes a name or a property
 * expression; a property marked [DependsOnProperty("X")] is announced as well whenever X is.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using SeldeVan.Baf.Ui.Common.Attributes;

namespace SeldeVan.Baf.Ui.Common
{
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        // Per type: property name -> names of the properties that depend on it.
        private static readonly ConcurrentDictionary<Type, ILookup<string, string>> Dependents =
            new ConcurrentDictionary<Type, ILookup<string, string>>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler == null)
            {
                return;
            }

            handler(this, new PropertyChangedEventArgs(propertyName));

            // An empty name already means "all properties".
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            var dependents = Dependents.GetOrAdd(GetType(), BuildDependents);
            var raised = new HashSet<string> { propertyName };
            var pending = new Queue<string>(dependents[propertyName]);
            while (pending.Count > 0)
            {
                var name = pending.Dequeue();
                if (!raised.Add(name))
                {
                    continue;
                }

                handler(this, new PropertyChangedEventArgs(name));
                foreach (var next in dependents[name])
                {
                    pending.Enqueue(next);
                }
            }
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException(nameof(propertyExpression));
            }

            var member = propertyExpression.Body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a member.", nameof(propertyExpression));
            }

            RaisePropertyChanged(member.Member.Name);
        }

        private static ILookup<string, string> BuildDependents(Type type)
        {
            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SelectMany(p => p.GetCustomAttributes(typeof(DependsOnPropertyAttribute), true)
                    .Cast<DependsOnPropertyAttribute>()
                    .Select(a => new { Source = a.PropertyName, Dependent = p.Name }))
                .ToLookup(x => x.Source, x => x.Dependent);
        }
    }
}
