#pragma warning disable 1591

namespace TimeCloseComputer.ServiceReference1 {
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service1SoapClient : System.ServiceModel.ClientBase<Service1Soap>, Service1Soap {
        
        public Service1SoapClient() {
        }
        
        public Service1SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void CollectionClientInfo(string hostName, string ip, string cpuID, string hardDiskID, string softwareName, int versionNO) {
            base.Channel.CollectionClientInfo(hostName, ip, cpuID, hardDiskID, softwareName, versionNO);
        }
        
        public string GetWebClientIp() {
            return base.Channel.GetWebClientIp();
        }
        
        public string getVersionInfo(string softName) {
            return base.Channel.getVersionInfo(softName);
        }
        
        public string updateMessageAndAddress(string softName) {
            return base.Channel.updateMessageAndAddress(softName);
        }
        
        public System.Data.DataSet getCollectedData(System.DateTime dateStart, System.DateTime dateEnd) {
            return base.Channel.getCollectedData(dateStart, dateEnd);
        }
        
        public string isSoftTG(string softName) {
            return base.Channel.isSoftTG(softName);
        }
        
        public object[] softTGList(string softName) {
            return base.Channel.softTGList(softName);
        }
    }
}

#pragma warning restore 1591
