/*
 * Hosts the thermal control service over HTTP at the configured address, then polls the sensor
 * forever in the same process and mails once each time the reading rises above the threshold.
 */
using System;
using System.ServiceModel;
using System.Threading;
using static ThermalControl;

static class Program {

    static void Main() {
        var host = new ServiceHost(typeof(ThermalControl));
        host.AddServiceEndpoint(typeof(IThermalControl), new BasicHttpBinding(), Get("ServiceAddress"));
        host.Open();
        var service = new ThermalControl();
        bool sent = false;
        while (true) {
            string sensorname = "", errmsg = "";
            double value = 0, threshold = 0;
            // Once a mail is sent, sent stays true while the reading remains above the threshold,
            // so no repeat mail goes out. A failed send leaves sent false, so the next poll tries
            // again.
            if (service.getSensorValue(ref sensorname, ref value, ref errmsg) && service.getSensorThreshold(ref threshold, ref errmsg))
                sent = value > threshold && (sent || SendMail(Get("MailSrvAddr"), Get("MailSrvUsername"), Get("MailSrvPassword"),
                    Get("MailNotificationTo"), Get("MailNotificationSubject"), Get("MailNotificationBody"), ref errmsg));
            if (errmsg != "") Console.WriteLine(errmsg);
            Thread.Sleep(int.Parse(Get("PollSeconds")) * 1000);
        }
    }
}
