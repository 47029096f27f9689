/*
 * Data contract for a user, serialized under the given name and namespace, with Id and Name
 * strings as its members.
 */
namespace TaskClient4.UserService {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfo", Namespace="http://blog.example/taskservice/")]
    public partial class UserInfo {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }
}
