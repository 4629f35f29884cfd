namespace WelleNex.BusinessLayer.ECPServiceReference {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx", ConfigurationName="ECPServiceReference.WsNewInkassoSoap")]    
    public interface WsNewInkassoSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx/CreateNewAkt", ReplyAction="*")]        
        WelleNex.BusinessLayer.ECPServiceReference.CreateNewAktResponse CreateNewAkt(WelleNex.BusinessLayer.ECPServiceReference.CreateNewAktRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://htb.ecp.or.at/v2/intranetx/WS/WsInkasso.asmx/GetAktStatus", ReplyAction="*")]        
        WelleNex.BusinessLayer.ECPServiceReference.GetAktStatusResponse GetAktStatus(WelleNex.BusinessLayer.ECPServiceReference.GetAktStatusRequest request);
    }
}
