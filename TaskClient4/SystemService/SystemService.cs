namespace TaskClient4.SystemService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tasks.example/service/", ConfigurationName="SystemService.SystemService")]
    public interface SystemService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/service/SystemService/DoWork", ReplyAction="http://tasks.example/service/SystemService/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/service/SystemService/GetSerivceTime", ReplyAction="http://tasks.example/service/SystemService/GetSerivceTimeResponse")]
        System.IAsyncResult BeginGetSerivceTime(System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetSerivceTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/service/SystemService/SayHiTo", ReplyAction="http://tasks.example/service/SystemService/SayHiToResponse")]
        System.IAsyncResult BeginSayHiTo(string name, System.AsyncCallback callback, object asyncState);
        
        string EndSayHiTo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/service/SystemService/GetNum", ReplyAction="http://tasks.example/service/SystemService/GetNumResponse")]
        System.IAsyncResult BeginGetNum(decimal num, System.AsyncCallback callback, object asyncState);
        
        decimal EndGetNum(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/service/SystemService/Add", ReplyAction="http://tasks.example/service/SystemService/AddResponse")]
        System.IAsyncResult BeginAdd(int a, int b, int c, int d, int e, System.AsyncCallback callback, object asyncState);
        
        int EndAdd(System.IAsyncResult result);
    }
}
