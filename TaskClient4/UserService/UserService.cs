namespace TaskClient4.UserService {

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://blog.example/taskservice/", ConfigurationName="UserService.UserService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface UserService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://blog.example/taskservice/UserService/CreateUser", ReplyAction="http://blog.example/taskservice/UserService/CreateUserResponse")]
        System.IAsyncResult BeginCreateUser(UserInfo user, System.AsyncCallback callback, object asyncState);
        
        UserInfo EndCreateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://blog.example/taskservice/UserService/UpdateUser", ReplyAction="http://blog.example/taskservice/UserService/UpdateUserResponse")]
        System.IAsyncResult BeginUpdateUser(UserInfo user, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://blog.example/taskservice/UserService/Delete", ReplyAction="http://blog.example/taskservice/UserService/DeleteResponse")]
        System.IAsyncResult BeginDelete(string id, System.AsyncCallback callback, object asyncState);
        
        void EndDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://blog.example/taskservice/UserService/GetAll", ReplyAction="http://blog.example/taskservice/UserService/GetAllResponse")]
        System.IAsyncResult BeginGetAll(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<UserInfo> EndGetAll(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://blog.example/taskservice/UserService/GetUserById", ReplyAction="http://blog.example/taskservice/UserService/GetUserByIdResponse")]
        System.IAsyncResult BeginGetUserById(string id, System.AsyncCallback callback, object asyncState);
        
        UserInfo EndGetUserById(System.IAsyncResult result);
    }
}
