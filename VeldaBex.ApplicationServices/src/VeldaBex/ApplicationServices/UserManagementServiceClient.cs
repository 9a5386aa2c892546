namespace VeldaBex.ApplicationServices {
    using System.Diagnostics;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class UserManagementServiceClient : System.ServiceModel.ClientBase<IUserManagementService>, IUserManagementService {
        
        public UserManagementServiceClient() {
        }
        
        public UserManagementServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public VeldaBex.Hosting.MembershipModel.UserDefinition GetUser() {
            return base.Channel.GetUser();
        }
        
        public void UpdateUser(VeldaBex.Hosting.MembershipModel.UserDefinition user) {
            base.Channel.UpdateUser(user);
        }
        
        public string ChangePassword(string oldPassword, string newPassword) {
            return base.Channel.ChangePassword(oldPassword, newPassword);
        }
        
        public VeldaBex.Hosting.MembershipModel.UserDefinition[] GetChildUsers(long userId) {
            return base.Channel.GetChildUsers(userId);
        }
        
        public long RegisterUser(VeldaBex.Hosting.MembershipModel.UserDefinition user) {
            return base.Channel.RegisterUser(user);
        }
        
        public void PauseUser(long userId, long parentId) {
            base.Channel.PauseUser(userId, parentId);
        }
        
        public void DeleteUser(long userId) {
            base.Channel.DeleteUser(userId);
        }
        
        public void ResetVeldabexUserPassword(string userName, string newPassword) {
            base.Channel.ResetVeldabexUserPassword(userName, newPassword);
        }
    }

    public class UserCancelException : System.ApplicationException {
        public UserCancelException(string message) : base(message) {
        }
        public UserCancelException(string message, System.Exception innerEx) : base(message, innerEx) {
        }
    }
}
