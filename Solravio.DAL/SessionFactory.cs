/*
 * Builds one NHibernate session factory from the default configuration on first use, shares it
 * across all SessionFactory instances, and opens a new session on every read of Session.
 */
using NHibernate;
using NHibernate.Cfg;
namespace Solravio.DAL
{
    /// <summary>
    /// Singleton pattern for NHibernate session factory
    /// </summary>
    public class SessionFactory
    {
        private static object _lock=new object();
        private static ISessionFactory _factory;
        public  ISession Session
        {
            get
            {
                if (_factory == null)
                {
                    lock (_lock)
                    {
                        // Checked again inside the lock so that two threads that both saw null
                        // cannot build the factory twice.
                        if (_factory == null)
                        {
                            Configuration configuration = new Configuration().Configure();
                            _factory=configuration.BuildSessionFactory();
                        }
                    }
                }
                // A new session is opened on each read, and the caller must dispose it.
                return _factory.OpenSession();
            }
        }
    }
}
