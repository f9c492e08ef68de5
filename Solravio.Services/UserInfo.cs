/*
 * Implements the user-info contract by handing each call to a newly created UserInfoDAL and
 * returning its boolean result unchanged, so no state is kept between calls.
 */
using Solravio.Contract;
using Solravio.DAL;

namespace Solravio.Services
{
    public class UserInfo : IUserInfo
    {
        public bool AddUserInfo(string name, string description, string state)
        {
            UserInfoDAL userInfo = new UserInfoDAL();
            return userInfo.AddUserInfo(name, description, state);

        }

        /// <summary>
        /// The answer comes straight from the data layer's check on the given name, with nothing
        /// cached here.
        /// </summary>
        public bool ExistUserInfo(string name)
        {
            UserInfoDAL userInfo = new UserInfoDAL();
            return userInfo.ExistUserInfo(name);
        }

        public bool UpdateUserInfo(string name, string description, string state)
        {
            UserInfoDAL userInfo = new UserInfoDAL();
            return userInfo.UpdateUserInfo(name, description, state);
        }
    }
}
