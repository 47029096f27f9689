/*
 * Wraps a remote user service in the same Begin/End pattern. The client exposes only a blocking
 * GetAll, which starts BeginGetAll without a callback and then waits in EndGetAll for the users.
 * The nested channel, which CreateChannel returns, covers create, update, delete, list and lookup
 * by id. Each of its methods packs the parameters into an object array and calls ChannelBase's
 * BeginInvoke or EndInvoke with the operation name.
 */
namespace TaskClient4.UserService {
    
    
    public partial class UserServiceClient : System.ServiceModel.ClientBase<TaskClient4.UserService.UserService> {
        
        public UserServiceClient() {
        }
        
        /// <summary>
        /// Blocks until the reply arrives; the collection is built from the reply on this side, so
        /// changes made to it are not sent back to the service.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<UserInfo> GetAll() {
            return base.Channel.EndGetAll(base.Channel.BeginGetAll(null, null));
        }
        
        protected override TaskClient4.UserService.UserService CreateChannel() {
            return new UserServiceClientChannel(this);
        }
        
        private class UserServiceClientChannel : ChannelBase<TaskClient4.UserService.UserService>, TaskClient4.UserService.UserService {
            
            public UserServiceClientChannel(System.ServiceModel.ClientBase<TaskClient4.UserService.UserService> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// The UserInfo is serialized as a data contract, so the UserInfo that EndCreateUser
            /// returns is a new object built from the reply, not the instance passed in.
            /// </summary>
            public System.IAsyncResult BeginCreateUser(UserInfo user, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = user;
                return base.BeginInvoke("CreateUser", _args, callback, asyncState);
            }
            
            public UserInfo EndCreateUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                return ((UserInfo)(base.EndInvoke("CreateUser", _args, result)));
            }
            
            public System.IAsyncResult BeginUpdateUser(UserInfo user, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = user;
                return base.BeginInvoke("UpdateUser", _args, callback, asyncState);
            }
            
            /// <summary>
            /// Nothing is returned, but calling End is where a server failure shows up as an
            /// exception.
            /// </summary>
            public void EndUpdateUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateUser", _args, result);
            }
            
            public System.IAsyncResult BeginDelete(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                return base.BeginInvoke("Delete", _args, callback, asyncState);
            }
            
            public void EndDelete(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Delete", _args, result);
            }
            
            public System.IAsyncResult BeginGetAll(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                return base.BeginInvoke("GetAll", _args, callback, asyncState);
            }
            
            public System.Collections.ObjectModel.ObservableCollection<UserInfo> EndGetAll(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The cast needs the reply to deserialize as ObservableCollection<UserInfo>; a
                // null list stays null.
                return ((System.Collections.ObjectModel.ObservableCollection<UserInfo>)(base.EndInvoke("GetAll", _args, result)));
            }
            
            public System.IAsyncResult BeginGetUserById(string id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                return base.BeginInvoke("GetUserById", _args, callback, asyncState);
            }
            
            public UserInfo EndGetUserById(System.IAsyncResult result) {
                object[] _args = new object[0];
                // If the reply carries no user, the reference cast passes null through rather than
                // throwing.
                return ((UserInfo)(base.EndInvoke("GetUserById", _args, result)));
            }
        }
    }
}
