using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Collections.Generic;


namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
    public static class Extensions
    {
        // Performance: Prevent memory allocation per PropertyChanged event by caching the EventArgs
        private static readonly Dictionary<string, PropertyChangedEventArgs> EventArgCache =
            new Dictionary<string, PropertyChangedEventArgs>();

        public static void RaisePropertyChanged(this INotifyPropertyChanged sender, PropertyChangedEventHandler handler,
                                                string propertyName)
        {
            var temp = handler;
            if (temp != null)
            {
                temp(sender, sender.GetPropertyChangedEventArgs(propertyName));
            }
        }

        public static void RaisePropertyChanged<T>(this INotifyPropertyChanged sender, PropertyChangedEventHandler handler,
                                                   Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(sender, handler, sender.GetMemberName(propertyExpression));
        }

        /// <summary>
        /// Gets the name of an instance property.
        /// </summary>
        /// <param name="propertyExpression">A lambda expression like () => PropertyName</param>
        public static string GetMemberName<T>(this INotifyPropertyChanged sender, Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }

            var memberExpression = propertyExpression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("The expression is not a member access expression.", "propertyExpression");
            }

            var property = memberExpression.Member as PropertyInfo;
            if (property == null)
            {
                throw new ArgumentException("The member access expression does not access a property.", "propertyExpression");
            }

            var getMethod = property.GetGetMethod(true);
            if (getMethod.IsStatic)
            {
                throw new ArgumentException("The referenced property is a static property.", "propertyExpression");
            }

            return memberExpression.Member.Name;
        }

        /// <summary>
        /// This avoids creating unnecessary objects by re-using EventArgs for each propertyName.
        /// </summary>
        /// <param name='sender'>The object that the event is being sent for. It must implement INotifyPropertyChanged.</param>
        /// <param name="propertyName">The name of the property that changed</param>
        public static PropertyChangedEventArgs GetPropertyChangedEventArgs(this INotifyPropertyChanged sender, string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName cannot be null or empty.");
            }

            // Cache only the eventargs for its property name, because its always the same.
            // This avoids reflection and generic type usage.
            PropertyChangedEventArgs ea;

            lock (typeof(Extensions))
            {
                bool eventArgExists = EventArgCache.ContainsKey(propertyName);
                if (!eventArgExists)
                {
                    EventArgCache.Add(propertyName, new PropertyChangedEventArgs(propertyName));
                }
                ea = EventArgCache[propertyName];
            }

            return ea;
        }


        [Conditional("DEBUG")]
        public static void VerifyProperty(this INotifyPropertyChanged sender, string propertyName)
        {
            // Verify that the property name matches a public property on this object.
            Type t = sender.GetType();
            if (t.GetProperty(propertyName) != null)
            {
                return;
            }

            string msg = string.Format("{0} is not a public property of {1}", propertyName, t.FullName);
        }

        /// <summary>
        /// Sends a message event and returns the ReturnOption set by the subscriber.
        /// </summary>
        public static bool? SendMessage(this INotifyMessage sender, MessageEventHandler handler, MessageEventArgs args)
        {
            MessageEventHandler temp = handler;
            if (temp == null)
            {
                return null;
            }

            temp(sender, args);
            return args.ReturnOption;
        } 
    }
}
