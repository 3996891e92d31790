// ContainerCollection<T>: the framework's observable list. Every insert and removal is reported
// per item (ItemInserted, ItemRemoving, ItemRemoved) and, unless modify events are held back, as
// one Modifiled for the change.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace melveLia.pSystemClr.ContainerClr
{
    public class ContainerCollectionItemEventArgs<T> : EventArgs
    {
        public ContainerCollectionItemEventArgs(T item)
        {
            Item = item;
        }

        public T Item { get; private set; }
    }

    public class ContainerCollection<T> : Collection<T>
    {
        public event EventHandler<ContainerCollectionItemEventArgs<T>> ItemInserted;
        public event EventHandler<ContainerCollectionItemEventArgs<T>> ItemRemoving;
        public event EventHandler<ContainerCollectionItemEventArgs<T>> ItemRemoved;
        public event EventHandler Modifiled;

        /// <summary>
        /// While above zero, Modifiled is not raised; the item events are raised all the same.
        /// </summary>
        public int DisableModifyEventCount { get; set; }

        public void OnModifiled(EventArgs e)
        {
            if (DisableModifyEventCount == 0 && Modifiled != null)
                Modifiled(this, e);
        }

        public T[] ToArray()
        {
            T[] result = new T[Count];
            CopyTo(result, 0);
            return result;
        }

        public void ForEach(Action<T> action)
        {
            foreach (T item in ToArray())
                action(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (ItemInserted != null)
                ItemInserted(this, new ContainerCollectionItemEventArgs<T>(item));
            OnModifiled(EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            if (ItemRemoving != null)
                ItemRemoving(this, new ContainerCollectionItemEventArgs<T>(item));
            // A handler of ItemRemoving may have moved the item.
            base.RemoveItem(IndexOf(item));
            if (ItemRemoved != null)
                ItemRemoved(this, new ContainerCollectionItemEventArgs<T>(item));
            OnModifiled(EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            DisableModifyEventCount++;
            try
            {
                RemoveItem(index);
                InsertItem(index, item);
            }
            finally
            {
                DisableModifyEventCount--;
            }
            OnModifiled(EventArgs.Empty);
        }

        /// <summary>
        /// The items are removed one by one, first to last, each with its item events; Modifiled
        /// is raised once at the end.
        /// </summary>
        protected override void ClearItems()
        {
            if (Count == 0)
                return;
            DisableModifyEventCount++;
            try
            {
                while (Count > 0)
                    RemoveItem(0);
            }
            finally
            {
                DisableModifyEventCount--;
            }
            OnModifiled(EventArgs.Empty);
        }
    }
}
