using System;
using System.Collections;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Type;

namespace Northwind.Domain
{
    /// <summary>
    /// Holds one NHibernate session and its transaction.
    /// </summary>
    /// <remarks>
    /// All repositories share one session factory, built once from hibernate.cfg.xml in the program's
    /// folder and the mappings embedded in this assembly.
    /// </remarks>
    public class Repository : IDisposable
    {
        private static readonly ISessionFactory _sessionFactory =
            new Configuration().Configure().AddAssembly(typeof(Repository).Assembly).BuildSessionFactory();

        //member variables
        private ISession _session;
        private ITransaction _transaction;

        #region Public Properties
        /// <summary>
        /// The session, opened on first use when Open has not been called.
        /// </summary>
        public ISession Session
        {
            get
            {
                if (this._session == null)
                    this.Open();
                return this._session;
            }
        }
        #endregion

        #region Public Methods
        public void Open()
        {
            this._session = Repository._sessionFactory.OpenSession();
        }

        public void BeginTransaction()
        {
            this._transaction = this.Session.BeginTransaction();
        }

        public void CommitTransaction()
        {
            this._transaction.Commit();
        }

        /// <summary>
        /// Gets the object of the given type by its id, or null when there is none.
        /// </summary>
        public object Get(Type type, object id)
        {
            return this.Session.Get(type, id);
        }

        public void Save(object obj)
        {
            this.Session.Save(obj);
        }

        public void Update(object obj)
        {
            this.Session.Update(obj);
        }

        public void Delete(object obj)
        {
            this.Session.Delete(obj);
        }

        public void SaveOrUpdate(object obj)
        {
            this.Session.SaveOrUpdate(obj);
        }

        /// <summary>
        /// Rolls back a transaction that was not committed and closes the session.
        /// </summary>
        public void Dispose()
        {
            if (this._transaction != null && this._transaction.IsActive)
                this._transaction.Rollback();
            if (this._session != null)
                this._session.Close();
        }

        public static IList Find(string hql)
        {
            using (Repository rep = new Repository())
            {
                return rep.Session.CreateQuery(hql).List();
            }
        }

        public static IList Find(string hql, int maxResults)
        {
            using (Repository rep = new Repository())
            {
                return rep.Session.CreateQuery(hql).SetMaxResults(maxResults).List();
            }
        }

        public static IList Find(string hql, object val, IType type)
        {
            return Repository.Find(hql, new object[] { val }, new IType[] { type });
        }

        /// <summary>
        /// Binds vals to the query's positional parameters, each with the IType at the same position.
        /// </summary>
        public static IList Find(string hql, object[] vals, IType[] types)
        {
            using (Repository rep = new Repository())
            {
                IQuery query = rep.Session.CreateQuery(hql);
                for (int i = 0; i < vals.Length; i++)
                    query.SetParameter(i, vals[i], types[i]);
                return query.List();
            }
        }
        #endregion
    }
}
