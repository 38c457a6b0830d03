/*
 * Keeps every setting in the executable's appSettings and reopens the config file on each access,
 * so values saved through the setters take effect at the next poll. Setters and mail sending run
 * through Try, which turns any exception into a false result with its message in errmsg. The
 * getters other than getSensorValue return true without touching errmsg. Sensor readings come from
 * two text files under the configured sensor path.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Xml;

public class ThermalControl : IThermalControl {

    /// <summary>
    /// Opened anew on every access, so reads see values saved by Set.
    /// </summary>
    static Configuration Config => ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

    internal static string Get(string key) {
        // A missing key yields an empty string.
        return Config.AppSettings.Settings[key]?.Value ?? "";
    }

    static bool Get(string key, out string value) {
        value = Get(key);
        return true;
    }

    static bool Try(Action action, ref string errmsg) {
        try {
            action();
            return true;
        } catch (Exception e) {
            errmsg = e.Message;
            return false;
        }
    }

    static bool Set(string key, string value, ref string errmsg) => Try(() => {
        var config = Config;
        // Removing first makes the new value replace any existing one rather than be added to it.
        config.AppSettings.Settings.Remove(key);
        config.AppSettings.Settings.Add(key, value);
        config.Save();
    }, ref errmsg);

    internal static bool SendMail(string mailSrvAddr, string mailSrvUsername, string mailSrvPassword, string mailNotificationTo, string subject, string body, ref string errmsg) => Try(() => {
        // The address is host or host:port; "host:587" gives port 587, and a bare host gives port
        // 25.
        var hostPort = mailSrvAddr.Split(':');
        var client = new SmtpClient(hostPort[0], hostPort.Length > 1 ? int.Parse(hostPort[1]) : 25);
        client.Credentials = new NetworkCredential(mailSrvUsername, mailSrvPassword);
        // The username also serves as the sender address.
        client.Send(mailSrvUsername, mailNotificationTo, subject, body);
    }, ref errmsg);

    public bool setMailSrvAddr(string mailSrvAddr, ref string errmsg) => Set("MailSrvAddr", mailSrvAddr, ref errmsg);

    public bool getMailSrvAddr(ref string value, ref string errmsg) => Get("MailSrvAddr", out value);

    public bool setMailSrvUsername(string mailSrvUsername, ref string errmsg) => Set("MailSrvUsername", mailSrvUsername, ref errmsg);

    public bool getMailSrvUsername(ref string value, ref string errmsg) => Get("MailSrvUsername", out value);

    public bool setMailSrvPassword(string mailSrvPassword, ref string errmsg) => Set("MailSrvPassword", mailSrvPassword, ref errmsg);

    public bool setMailNotificationTo(string mailNotificationTo, ref string errmsg) => Set("MailNotificationTo", mailNotificationTo, ref errmsg);

    public bool getMailNotificationTo(ref string value, ref string errmsg) => Get("MailNotificationTo", out value);

    public bool setMailNotificationSubject(string mailNotificationSubject, ref string errmsg) => Set("MailNotificationSubject", mailNotificationSubject, ref errmsg);

    public bool getMailNotificationSubject(ref string value, ref string errmsg) => Get("MailNotificationSubject", out value);

    public bool setMailNotificationBody(string mailNotificationBody, ref string errmsg) => Set("MailNotificationBody", mailNotificationBody, ref errmsg);

    public bool getMailNotificationBody(ref string value, ref string errmsg) => Get("MailNotificationBody", out value);

    /// <summary>
    /// XmlConvert writes the number culture-invariantly, matching the parse in getSensorThreshold.
    /// </summary>
    public bool setSensorThreshold(double sensorThreshold, ref string errmsg) => Set("SensorThreshold", XmlConvert.ToString(sensorThreshold), ref errmsg);

    public bool getSensorThreshold(ref double value, ref string errmsg) {
        value = XmlConvert.ToDouble(Get("SensorThreshold"));
        return true;
    }

    public bool getSensorValue(ref string sensorname, ref double value, ref string errmsg) {
        try {
            string sensorPath = Get("SensorPath");
            // The type file gives the sensor name and the temp file gives the reading in
            // thousandths of a degree, so 45000 becomes 45.0.
            sensorname = File.ReadAllText(sensorPath + "/type").Trim();
            value = XmlConvert.ToDouble(File.ReadAllText(sensorPath + "/temp")) / 1000;
            return true;
        } catch (Exception e) {
            errmsg = e.Message;
            return false;
        }
    }

    /// <summary>
    /// Uses the given settings rather than the stored ones, so they can be checked before saving.
    /// </summary>
    public bool sendTestMail(string MailSrvAddr, string MailSrvUsername, string MailSrvPassword, string MailNotificationTo, ref string errmsg) => SendMail(MailSrvAddr, MailSrvUsername, MailSrvPassword, MailNotificationTo, "Test mail", "Test mail", ref errmsg);
}
