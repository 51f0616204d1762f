/*
 * Implements IObjectSet<T> over a plain List<T>, so adds, removes and LINQ queries run in memory.
 * No entity state is tracked: AddObject and Attach both append, and DeleteObject and Detach both
 * remove. Enumeration reads the list directly, and queries are built on the list's AsQueryable, so
 * LINQ to Objects runs them against its current contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects;

namespace TelerikMvcApplication1.Models.solrilioEntitiesMockObjectSet
{
    public class MockObjectSet<T> : IObjectSet<T> where T : class
    {
        /// <summary>
        /// Readonly reference, so the same list backs every enumeration and query for the life of
        /// the set.
        /// </summary>
        readonly IList<T> m_container = new List<T>();

        #region IObjectSet<T> Members

        public void AddObject(T entity)
        {
            m_container.Add(entity);
        }

        public void Attach(T entity)
        {
            // Adds even when the entity is already present, so attaching twice leaves a duplicate
            // that enumeration yields twice.
            m_container.Add(entity);
        }

        public void DeleteObject(T entity)
        {
            // List.Remove drops only the first equal item and does nothing when the entity is
            // absent, so removing a missing entity raises no error.
            m_container.Remove(entity);
        }

        public void Detach(T entity)
        {
            m_container.Remove(entity);
        }

        #endregion

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return m_container.GetEnumerator();
        }

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_container.GetEnumerator();
        }

        #endregion
        #endregion

        #region IQueryable Members

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public Expression Expression
        {
            // Expression and Provider each build a fresh AsQueryable wrapper over the same list,
            // so a query runs over whatever the list holds when it is enumerated.
            get { return m_container.AsQueryable().Expression; }
        }

        public IQueryProvider Provider
        {
            get { return m_container.AsQueryable().Provider; }
        }

        #endregion
    }
}
