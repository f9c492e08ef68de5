/*
 * Adds and updates UserInfo rows matched by Name through NHibernate, with each query or write
 * opening its own session and disposing it in a using block. AddUserInfo and UpdateUserInfo both
 * first call ExistUserInfo, so an add inserts only a name not yet stored and an update runs only
 * for a name already present.
 */
using NHibernate;
using NHibernate.Cfg;
using Solravio.Model;
namespace Solravio.DAL
{
    public class UserInfoDAL
    {
        /// <summary>
        /// 增加新的表格内容
        /// </summary>
        public bool AddUserInfo(string name, string description, string state)
        {
            UserInfo info = null;
            // The existence check runs in its own session, separate from the one that saves.
            bool flag = ExistUserInfo(name);
            if (!flag)
            {
                info = new UserInfo();
                info.Name = name;
                info.Description = description;
                info.State = state;
                using (_session = _sessionfactory.Session)
                {
                    //保存使用Session对象中的save方法
                    _session.Save(info);
                }
                // Returns true once Save returns without throwing.
                return true;
            }
            else
            {
                return false;
            }
            
        }

        public bool ExistUserInfo(string name)
        {
            bool flag = false;
            //hql 语句返回第一列第一个对象
            string hql = "select count(*) from UserInfo where Name=:name";
            using (_session = _sessionfactory.Session)
            {
                IQuery query = _session.CreateQuery(hql);
                query.SetString("name", name);
                // The count comes back as an object and is parsed from its string form, so a count
                // of 2 becomes the int 2.
                int count=int.Parse(query.UniqueResult().ToString());
                // Any nonzero count, including duplicates of the name, means the name exists.
                flag= count==0?false:true;
                
            }
            return flag;
        }
        /// <summary>
        /// 更新信息
        /// </summary>
        public bool UpdateUserInfo(string name, string description, string state)
        {
            bool flag = false;
            string hql;
            IQuery query;
            if (ExistUserInfo(name))
            {
                hql = "update UserInfo set Description=:description,State=:state where Name=:name";
                using (_session = _sessionfactory.Session)
                {
                    //设置参数
                    query = _session.CreateQuery(hql);
                    query.SetString("name", name);
                    query.SetString("description", description);
                    query.SetString("state", state);
                    //执行查询
                    flag = query.ExecuteUpdate() > 0 ? true : false;
                }
            }
            else
            {
                // A missing name returns false without running the update.
                flag = false;
            }
            return flag;

        }



        /// <summary>
        /// Reassigned by each method's using block, so it holds a disposed session between calls.
        /// </summary>
        private ISession _session;
        /// <summary>
        /// Each DAL instance has its own wrapper, but all wrappers share the one static NHibernate
        /// factory.
        /// </summary>
        private SessionFactory _sessionfactory = new SessionFactory();
    }
}
