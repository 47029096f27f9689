#pragma warning disable 1591

namespace TaskClient5.UserService {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.sample-author.example/", ConfigurationName="UserService.UserService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface UserService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/UserService/CreateUser", ReplyAction="http://www.sample-author.example/UserService/CreateUserResponse")]
        System.IAsyncResult BeginCreateUser(TaskClient5.UserService.UserInfo user, System.AsyncCallback callback, object asyncState);
        
        TaskClient5.UserService.UserInfo EndCreateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/UserService/UpdateUser", ReplyAction="http://www.sample-author.example/UserService/UpdateUserResponse")]
        System.IAsyncResult BeginUpdateUser(TaskClient5.UserService.UserInfo user, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/UserService/Delete", ReplyAction="http://www.sample-author.example/UserService/DeleteResponse")]
        System.IAsyncResult BeginDelete(string id, System.AsyncCallback callback, object asyncState);
        
        void EndDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/UserService/GetAll", ReplyAction="http://www.sample-author.example/UserService/GetAllResponse")]
        System.IAsyncResult BeginGetAll(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<TaskClient5.UserService.UserInfo> EndGetAll(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/UserService/GetUserById", ReplyAction="http://www.sample-author.example/UserService/GetUserByIdResponse")]
        System.IAsyncResult BeginGetUserById(string id, System.AsyncCallback callback, object asyncState);
        
        TaskClient5.UserService.UserInfo EndGetUserById(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
