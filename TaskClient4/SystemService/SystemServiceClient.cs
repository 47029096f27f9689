/*
 * Gives blocking calls to a remote service on top of the asynchronous Begin/End pattern.
 * SystemServiceClient overrides CreateChannel so that base.Channel is the nested
 * SystemServiceClientChannel. Each public method calls a Begin method on that channel with no
 * callback or state, then passes the returned IAsyncResult straight to the matching End method,
 * which waits for the reply. The channel methods pack their parameters into an object array and
 * route every call through ChannelBase's BeginInvoke and EndInvoke by operation name.
 */
namespace TaskClient4.SystemService {
    
    
    public partial class SystemServiceClient : System.ServiceModel.ClientBase<TaskClient4.SystemService.SystemService> {
        
        public SystemServiceClient() {
        }
        
        /// <summary>
        /// Nothing here catches errors, so a failed call surfaces as an exception from the End
        /// call.
        /// </summary>
        public System.DateTime GetSerivceTime() {
            return base.Channel.EndGetSerivceTime(base.Channel.BeginGetSerivceTime(null, null));
        }
        
        public string SayHiTo(string name) {
            return base.Channel.EndSayHiTo(base.Channel.BeginSayHiTo(name, null, null));
        }
        
        public decimal GetNum(decimal num) {
            return base.Channel.EndGetNum(base.Channel.BeginGetNum(num, null, null));
        }
        
        /// <summary>
        /// ClientBase calls this to build the channel behind base.Channel; returning the nested
        /// class sends every operation through the object-array calls below.
        /// </summary>
        protected override TaskClient4.SystemService.SystemService CreateChannel() {
            return new SystemServiceClientChannel(this);
        }
        
        private class SystemServiceClientChannel : ChannelBase<TaskClient4.SystemService.SystemService>, TaskClient4.SystemService.SystemService {
            
            public SystemServiceClientChannel(System.ServiceModel.ClientBase<TaskClient4.SystemService.SystemService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState) {
                // An operation without parameters still passes an array, just an empty one.
                object[] _args = new object[0];
                return base.BeginInvoke("DoWork", _args, callback, asyncState);
            }
            
            public void EndDoWork(System.IAsyncResult result) {
                // End gets an empty array because the operation has no out or ref parameters to
                // copy back.
                object[] _args = new object[0];
                base.EndInvoke("DoWork", _args, result);
            }
            
            public System.IAsyncResult BeginGetSerivceTime(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                return base.BeginInvoke("GetSerivceTime", _args, callback, asyncState);
            }
            
            public System.DateTime EndGetSerivceTime(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The return value arrives as an object; unboxing it to DateTime throws if it is
                // null or of another type.
                return ((System.DateTime)(base.EndInvoke("GetSerivceTime", _args, result)));
            }
            
            public System.IAsyncResult BeginSayHiTo(string name, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = name;
                return base.BeginInvoke("SayHiTo", _args, callback, asyncState);
            }
            
            public string EndSayHiTo(System.IAsyncResult result) {
                object[] _args = new object[0];
                // A reference cast lets a null reply through as null instead of throwing.
                return ((string)(base.EndInvoke("SayHiTo", _args, result)));
            }
            
            public System.IAsyncResult BeginGetNum(decimal num, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = num;
                return base.BeginInvoke("GetNum", _args, callback, asyncState);
            }
            
            public decimal EndGetNum(System.IAsyncResult result) {
                object[] _args = new object[0];
                // As with DateTime, a null or non-decimal reply makes this unboxing throw.
                return ((decimal)(base.EndInvoke("GetNum", _args, result)));
            }
            
            public System.IAsyncResult BeginAdd(int a, int b, int c, int d, int e, System.AsyncCallback callback, object asyncState) {
                // Arguments go in declaration order, a at index 0 to e at index 4, which is how
                // they line up with the operation's parameters.
                object[] _args = new object[5];
                _args[0] = a;
                _args[1] = b;
                _args[2] = c;
                _args[3] = d;
                _args[4] = e;
                return base.BeginInvoke("Add", _args, callback, asyncState);
            }
            
            public int EndAdd(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((int)(base.EndInvoke("Add", _args, result)));
            }
        }
    }
}
