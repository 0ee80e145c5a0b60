/*
 * Keeps the observers of an entity and broadcasts changes to them. Attach adds an observer once,
 * Detach removes it, and Notify calls Update on each observer in the order attached.
 */
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer
{
    using SeldeVan.Baf.Ui.Common;

    internal abstract class Subject : NotifyPropertyChanged, ISubject
    {
        private List<IObserver> observers;

        /// <summary>
        /// Created on first use, so a subject that never gets observers allocates no list.
        /// </summary>
        private List<IObserver> Observers
        {
            get
            {
                if(this.observers == null)
                {
                    this.observers = new List<IObserver>();
                }

                return this.observers;
            }
        }

        public void Attach(IObserver observer)
        {
            if(observer == null)
            {
                throw new ArgumentNullException("observer");
            }

            // Duplicates are skipped, so one observer gets one Update per Notify.
            if(!this.Observers.Contains(observer))
            {
                this.Observers.Add(observer);
            }
        }

        public void Detach(IObserver observer)
        {
            if(observer == null)
            {
                throw new ArgumentNullException("observer");
            }

            if(this.Observers.Contains(observer))
            {
                this.Observers.Remove(observer);
            }
        }

        public void Notify()
        {
            this.Observers.ForEach(o => o.Update());
        }
    }
}
