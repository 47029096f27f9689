namespace TaskClient2012.SystemService {
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tasks.example/", ConfigurationName="SystemService.SystemService")]
    public interface SystemService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/SystemService/DoWork", ReplyAction="http://tasks.example/SystemService/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/SystemService/GetSerivceTime", ReplyAction="http://tasks.example/SystemService/GetSerivceTimeResponse")]
        System.IAsyncResult BeginGetSerivceTime(System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetSerivceTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/SystemService/SayHiTo", ReplyAction="http://tasks.example/SystemService/SayHiToResponse")]
        System.IAsyncResult BeginSayHiTo(string name, System.AsyncCallback callback, object asyncState);
        
        string EndSayHiTo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tasks.example/SystemService/GetNum", ReplyAction="http://tasks.example/SystemService/GetNumResponse")]
        System.IAsyncResult BeginGetNum(decimal num, System.AsyncCallback callback, object asyncState);
        
        decimal EndGetNum(System.IAsyncResult result);
    }
}
