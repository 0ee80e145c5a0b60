using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.LoggedProductData.Business.Domain
{
    /// <summary>
    /// Generic interface for database repository
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IRespository<T> where T : class
    {
        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="item"></param>
        void Add(T item);
        /// <summary>
        /// Update method
        /// </summary>
        /// <param name="item"></param>
        void Update(T item);
        /// <summary>
        /// Remove method
        /// </summary>
        /// <param name="item"></param>
        void Remove(T item);
        /// <summary>
        /// Get method
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        T GetById(Guid id);
        /// <summary>
        /// GetAll method
        /// </summary>
        /// <returns></returns>
        IList<T> GetAll();
    }
}
