using System.Data;
#pragma warning disable 1591

namespace TimeCloseComputer.ServiceReference1 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.tools.example", ConfigurationName="ServiceReference1.Service1Soap")]
    public interface Service1Soap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tools.example/CollectionClientInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CollectionClientInfo(string hostName, string ip, string cpuID, string hardDiskID, string softwareName, int versionNO);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tools.example/GetWebClientIp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetWebClientIp();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tools.example/getVersionInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getVersionInfo(string softName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tools.example/updateMessageAndAddress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string updateMessageAndAddress(string softName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tools.example/getCollectedData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet getCollectedData(System.DateTime dateStart, System.DateTime dateEnd);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tools.example/isSoftTG", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string isSoftTG(string softName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tools.example/softTGList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object[] softTGList(string softName);
    }
}

#pragma warning restore 1591
