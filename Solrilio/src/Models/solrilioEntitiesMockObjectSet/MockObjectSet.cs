/*
 * List-backed IObjectSet that lets LINQ queries written for the context run in memory. AddObject
 * and Attach both append, DeleteObject and Detach both remove the first equal item, and there is
 * no change tracking or save step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;

namespace Solrilio.Models.solrilioEntitiesMockObjectSet
{
    public class MockObjectSet<T> : IObjectSet<T> where T : class
    {
        /// <summary>
        /// Duplicates are allowed, so adding the same entity twice makes it appear twice in
        /// queries.
        /// </summary>
        private readonly IList<T> m_container = new List<T>();

        #region public methods
        public void AddObject(T entity)
        {
            m_container.Add(entity);
        }

        public void Attach(T entity)
        {
            m_container.Add(entity);
        }

        public void DeleteObject(T entity)
        {
            m_container.Remove(entity);
        }

        public void Detach(T entity)
        {
            m_container.Remove(entity);
        }

        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            return m_container.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_container.GetEnumerator();
        }

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            // Each call wraps the current list in a fresh queryable, so queries see items added
            // later and run through LINQ to Objects.
            get { return m_container.AsQueryable().Expression; }
        }

        public IQueryProvider Provider
        {
            get { return m_container.AsQueryable().Provider; }
        }

        #endregion
    }
}
