// Small working replacement of the maker's DentalDB library.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DentalDB.DataAccess.Model;
using DentalDB.DentalObjects.Utils;

namespace DentalDB.Base.WorkParameters.DAO
{
    /// <summary>
    /// Access to one list of the database.
    /// </summary>
    public interface IListDAO<T> where T : class
    {
        IList<T> GetItems();

        T GetItem(string key);

        void Save(T item);

        void DeleteItem(T item);
    }

    /// <summary>
    /// The list work shared by all DAOs: items are found by their key, no two stored items
    /// share a key, and every change is written to the database file.
    /// </summary>
    public abstract class ListDAO<T> : IListDAO<T> where T : class
    {
        protected readonly WorkParamsInfo Info;
        private readonly List<T> _items;
        private readonly string _itemName;

        /// <param name="itemName">What an item is called in messages, e.g. "work type".</param>
        protected ListDAO(WorkParamsInfo info, List<T> items, string itemName)
        {
            Info = info;
            _items = items;
            _itemName = itemName;
        }

        /// <summary>
        /// The key that no two stored items may share.
        /// </summary>
        protected abstract string KeyOf(T item);

        internal IEnumerable<T> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// A new list of the stored items; adding to it does not change the database.
        /// </summary>
        public IList<T> GetItems()
        {
            return new List<T>(_items);
        }

        /// <summary>
        /// The stored item with the key, or null.
        /// </summary>
        public T GetItem(string key)
        {
            return _items.FirstOrDefault(i => KeyOf(i) == key);
        }

        /// <summary>
        /// Keeps an item already stored or adds a new one, then writes the file.
        /// </summary>
        public virtual void Save(T item)
        {
            Store(item);
            WorkParamsInfoHelper.Save(Info);
        }

        /// <summary>
        /// Removes the stored item with the item's key, then writes the file.
        /// </summary>
        public void DeleteItem(T item)
        {
            var key = KeyOf(item);
            _items.RemoveAll(i => KeyOf(i) == key);
            WorkParamsInfoHelper.Save(Info);
        }

        /// <summary>
        /// Keeps an item already stored or adds a new one, without writing the file. A second
        /// item under a stored key is refused.
        /// </summary>
        protected void Store(T item)
        {
            var key = KeyOf(item);
            if (IsStored(item))
            {
                if (_items.Count(i => KeyOf(i) == key) > 1)
                {
                    throw DuplicateKey(key);
                }
                return;
            }
            if (GetItem(key) != null)
            {
                throw DuplicateKey(key);
            }
            _items.Add(item);
        }

        /// <summary>
        /// True when the item is in the list (the same object).
        /// </summary>
        protected virtual bool IsStored(T item)
        {
            return _items.Any(i => ReferenceEquals(i, item));
        }

        /// <summary>
        /// The error for a second item under a stored key.
        /// </summary>
        protected virtual Exception DuplicateKey(string key)
        {
            return new ConstraintException(string.Format(
                "Abort due to constraint violation: a {0} with the name \"{1}\" already exists.", _itemName, key));
        }
    }
}
