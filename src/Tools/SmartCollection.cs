/*
 * Extends ObservableCollection with a switch that drops CollectionChanged events. Bulk loads can
 * then add many items and announce one Reset instead of one event per item.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

#endregion

namespace DarkNote.Tools
{
    public class SmartCollection<T> : ObservableCollection<T>
    {
        private bool _suspendCollectionChangeNotification;

        public SmartCollection()
        {
            _suspendCollectionChangeNotification = false;
        }

        /// <summary>
        /// Suppressed events are discarded, not queued; listeners only catch up through the Reset
        /// raised afterwards.
        /// </summary>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!_suspendCollectionChangeNotification)
            {
                base.OnCollectionChanged(e);
            }
        }

        public void SuspendCollectionChangeNotification()
        {
            _suspendCollectionChangeNotification = true;
        }

        public void ResumeCollectionChangeNotification()
        {
            _suspendCollectionChangeNotification = false;
        }

        public void AddRange(IEnumerable<T> items)
        {
            SuspendCollectionChangeNotification();
            try
            {
                foreach (var item in items)
                {
                    // Inserting at Count appends, keeping the incoming order.
                    InsertItem(Count, item);
                }
            }
            finally
            {
                // Runs even if enumerating items throws, so items added before the failure stay
                // and notifications are turned back on.
                ResumeCollectionChangeNotification();
                var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                OnCollectionChanged(args);
            }
        }

        public void Update(IEnumerable<T> items)
        {
            SuspendCollectionChangeNotification();
            try
            {
                // Clearing the inner Items list bypasses ClearItems, so no removal event is
                // raised; the Reset below covers it.
                Items.Clear();
                // items is counted and indexed on every pass, so it must yield the same sequence
                // each time it is enumerated.
                for (var i = 0; i < items.Count(); i++)
                {
                    InsertItem(i, items.ElementAt(i));
                }
            }
            finally
            {
                ResumeCollectionChangeNotification();
                RaiseCollectionChanged();
            }
        }

        public void RaiseCollectionChanged()
        {
            var args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
            OnCollectionChanged(args);
        }
    }
}
