using System.ServiceModel;

namespace Solravio.Contract
{
    /// <summary>
    /// The service contract of the user info service.
    /// </summary>
    [ServiceContract]
    public interface IUserInfo
    {
        [OperationContract]
        bool AddUserInfo(string name, string description, string state);

        [OperationContract]
        bool ExistUserInfo(string name);

        [OperationContract]
        bool UpdateUserInfo(string name, string description, string state);
    }
}
