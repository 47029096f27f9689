namespace TaskClient2012.UserService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.example/tasks/", ConfigurationName="UserService.UserService")]
    public interface UserService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.example/tasks/UserService/CreateUser", ReplyAction="http://services.example/tasks/UserService/CreateUserResponse")]
        System.IAsyncResult BeginCreateUser(UserInfo user, System.AsyncCallback callback, object asyncState);
        
        UserInfo EndCreateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.example/tasks/UserService/UpdateUser", ReplyAction="http://services.example/tasks/UserService/UpdateUserResponse")]
        System.IAsyncResult BeginUpdateUser(UserInfo user, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.example/tasks/UserService/Delete", ReplyAction="http://services.example/tasks/UserService/DeleteResponse")]
        System.IAsyncResult BeginDelete(string id, System.AsyncCallback callback, object asyncState);
        
        void EndDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.example/tasks/UserService/GetAll", ReplyAction="http://services.example/tasks/UserService/GetAllResponse")]
        System.IAsyncResult BeginGetAll(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<UserInfo> EndGetAll(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.example/tasks/UserService/GetUserById", ReplyAction="http://services.example/tasks/UserService/GetUserByIdResponse")]
        System.IAsyncResult BeginGetUserById(string id, System.AsyncCallback callback, object asyncState);
        
        UserInfo EndGetUserById(System.IAsyncResult result);
    }
}
