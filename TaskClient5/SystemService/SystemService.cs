#pragma warning disable 1591

namespace TaskClient5.SystemService {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.sample-author.example/", ConfigurationName="SystemService.SystemService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface SystemService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/SystemService/DoWork", ReplyAction="http://www.sample-author.example/SystemService/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/SystemService/GetSerivceTime", ReplyAction="http://www.sample-author.example/SystemService/GetSerivceTimeResponse")]
        System.IAsyncResult BeginGetSerivceTime(System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetSerivceTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/SystemService/SayHiTo", ReplyAction="http://www.sample-author.example/SystemService/SayHiToResponse")]
        System.IAsyncResult BeginSayHiTo(string name, System.AsyncCallback callback, object asyncState);
        
        string EndSayHiTo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.sample-author.example/SystemService/GetNum", ReplyAction="http://www.sample-author.example/SystemService/GetNumResponse")]
        System.IAsyncResult BeginGetNum(decimal num, System.AsyncCallback callback, object asyncState);
        
        decimal EndGetNum(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
