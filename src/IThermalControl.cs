[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IThermalControl")]
public interface IThermalControl {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/setMailSrvAddr", ReplyAction="http://tempuri.org/IThermalControl/setMailSrvAddrResponse")]
    bool setMailSrvAddr(string mailSrvAddr, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/getMailSrvAddr", ReplyAction="http://tempuri.org/IThermalControl/getMailSrvAddrResponse")]
    bool getMailSrvAddr(ref string value, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/setMailSrvUsername", ReplyAction="http://tempuri.org/IThermalControl/setMailSrvUsernameResponse")]
    bool setMailSrvUsername(string mailSrvUsername, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/getMailSrvUsername", ReplyAction="http://tempuri.org/IThermalControl/getMailSrvUsernameResponse")]
    bool getMailSrvUsername(ref string value, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/setMailSrvPassword", ReplyAction="http://tempuri.org/IThermalControl/setMailSrvPasswordResponse")]
    bool setMailSrvPassword(string mailSrvPassword, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/setMailNotificationTo", ReplyAction="http://tempuri.org/IThermalControl/setMailNotificationToResponse")]
    bool setMailNotificationTo(string mailNotificationTo, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/getMailNotificationTo", ReplyAction="http://tempuri.org/IThermalControl/getMailNotificationToResponse")]
    bool getMailNotificationTo(ref string value, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/setMailNotificationSubject", ReplyAction="http://tempuri.org/IThermalControl/setMailNotificationSubjectResponse")]
    bool setMailNotificationSubject(string mailNotificationSubject, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/getMailNotificationSubject", ReplyAction="http://tempuri.org/IThermalControl/getMailNotificationSubjectResponse")]
    bool getMailNotificationSubject(ref string value, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/setMailNotificationBody", ReplyAction="http://tempuri.org/IThermalControl/setMailNotificationBodyResponse")]
    bool setMailNotificationBody(string mailNotificationBody, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/getMailNotificationBody", ReplyAction="http://tempuri.org/IThermalControl/getMailNotificationBodyResponse")]
    bool getMailNotificationBody(ref string value, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/setSensorThreshold", ReplyAction="http://tempuri.org/IThermalControl/setSensorThresholdResponse")]
    bool setSensorThreshold(double sensorThreshold, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/getSensorThreshold", ReplyAction="http://tempuri.org/IThermalControl/getSensorThresholdResponse")]
    bool getSensorThreshold(ref double value, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/getSensorValue", ReplyAction="http://tempuri.org/IThermalControl/getSensorValueResponse")]
    bool getSensorValue(ref string sensorname, ref double value, ref string errmsg);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IThermalControl/sendTestMail", ReplyAction="http://tempuri.org/IThermalControl/sendTestMailResponse")]
    bool sendTestMail(string MailSrvAddr, string MailSrvUsername, string MailSrvPassword, string MailNotificationTo, ref string errmsg);
}
