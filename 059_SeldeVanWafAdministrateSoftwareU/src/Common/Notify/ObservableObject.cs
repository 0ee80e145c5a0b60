/*
 * Gives view-model classes a PropertyChanged event plus a post-change hook. Both raising overloads
 * funnel into the string form, which first notifies listeners and then calls the virtual
 * AfterPropertyChanged, so subclasses can recompute dependent values in one override instead of in
 * many setters.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
    /// <summary>
    /// Simple base-class for objects that support observable properties for view-model binding to views.
    /// </summary>
    [Serializable]
    public class ObservableObject : INotifyPropertyChanged
    {
        /// <summary>Occurs when a property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <exception cref="System.ArgumentException">propertyName</exception>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Listeners are notified before the hook runs; if this call throws,
            // AfterPropertyChanged is not reached for that property.
            this.RaisePropertyChanged(this.PropertyChanged, propertyName);
            // An override that raises other properties from here re-enters this method once for
            // each of them, so it must not raise the property it is currently handling.
            this.AfterPropertyChanged(propertyName);
        }

        /// <summary>Raises this object's <see cref="PropertyChanged"/> event.</summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyExpression">The property expression.</param>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var propertyName = this.GetMemberName(propertyExpression);
            // Goes through the string overload rather than raising directly, so the expression
            // form also reaches the AfterPropertyChanged hook.
            this.RaisePropertyChanged(propertyName);
        }
        
        /// <summary>
        /// Sometimes there are situations in our applications where we need to process property changes.
        /// For example, when the value of a property changes, we may need to recompute the values of other properties.
        /// Normally, we would do this in the setter of the target property.
        /// But for very complex and large object models,
        /// this usually means plugging code into several property setters all over the place.
        /// Or there's another option, which at first might seem to contradict the WPF style of programming:
        /// We can override the AfterPropertyChanged method on our base observable object.
        /// The AfterPropertyChanged method is called after the PropertyChanged event handler for the affected property has been fired.
        /// At this point, we're free to process other change propagation that might be needed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void AfterPropertyChanged(string propertyName)
        {   
        }
    }
}
