// Stand-in for the WCF back end: the server side of the SystemService and UserService contracts.
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace BackEnd
{
    [ServiceContract(Name = "SystemService", Namespace = "http://tasks.example/service/")]
    public interface ISystemService
    {
        [OperationContract(Action = "http://tasks.example/service/SystemService/DoWork", ReplyAction = "http://tasks.example/service/SystemService/DoWorkResponse")]
        void DoWork();

        [OperationContract(Action = "http://tasks.example/service/SystemService/GetSerivceTime", ReplyAction = "http://tasks.example/service/SystemService/GetSerivceTimeResponse")]
        DateTime GetSerivceTime();

        [OperationContract(Action = "http://tasks.example/service/SystemService/SayHiTo", ReplyAction = "http://tasks.example/service/SystemService/SayHiToResponse")]
        string SayHiTo(string name);

        [OperationContract(Action = "http://tasks.example/service/SystemService/GetNum", ReplyAction = "http://tasks.example/service/SystemService/GetNumResponse")]
        decimal GetNum(decimal num);

        [OperationContract(Action = "http://tasks.example/service/SystemService/Add", ReplyAction = "http://tasks.example/service/SystemService/AddResponse")]
        int Add(int a, int b, int c, int d, int e);
    }

    [ServiceContract(Name = "UserService", Namespace = "http://blog.example/taskservice/")]
    public interface IUserService
    {
        [OperationContract(Action = "http://blog.example/taskservice/UserService/CreateUser", ReplyAction = "http://blog.example/taskservice/UserService/CreateUserResponse")]
        UserInfo CreateUser(UserInfo user);

        [OperationContract(Action = "http://blog.example/taskservice/UserService/UpdateUser", ReplyAction = "http://blog.example/taskservice/UserService/UpdateUserResponse")]
        void UpdateUser(UserInfo user);

        [OperationContract(Action = "http://blog.example/taskservice/UserService/Delete", ReplyAction = "http://blog.example/taskservice/UserService/DeleteResponse")]
        void Delete(string id);

        [OperationContract(Action = "http://blog.example/taskservice/UserService/GetAll", ReplyAction = "http://blog.example/taskservice/UserService/GetAllResponse")]
        ObservableCollection<UserInfo> GetAll();

        [OperationContract(Action = "http://blog.example/taskservice/UserService/GetUserById", ReplyAction = "http://blog.example/taskservice/UserService/GetUserByIdResponse")]
        UserInfo GetUserById(string id);
    }

    [DataContract(Name = "UserInfo", Namespace = "http://blog.example/taskservice/")]
    public class UserInfo
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
