/*
 * Sends one email over SMTP. Execute loads the SMTP settings, builds a client with SSL and login
 * credentials, reads the recipient from the application's settings row, then sends the subject and
 * body given to the constructor.
 */
using System.Net;
using System.Net.Mail;
using Licence = ClicXoftLicence.Licence;

namespace CalendarTray
{
     public class MailSending
     {
          public MailSending(string pMailbody, string pSubject)
          {
               mailBody = pMailbody;
               subject = pSubject;
          }

          public void Execute()
          {
               // Load has to run before the host, port, login and sender are read, because the
               // fields are filled by it.
               smtpConfigSettings.Load();
               SmtpClient smtpClient = new SmtpClient(smtpConfigSettings.SmtpHost,
                                                      smtpConfigSettings.SmtpPort);

               smtpClient.EnableSsl = true;
               NetworkCredential basicCredential = new NetworkCredential(
                 smtpConfigSettings.SmtpLoginName, smtpConfigSettings.SmtpPassword);
               smtpClient.Credentials = basicCredential;
               smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
               // The recipient is read again on every Execute call, so a changed address takes
               // effect on the next send.
               settingRow = DataManager.LoadSettings(settingsDataSet);

               MailMessage message = new MailMessage(smtpConfigSettings.FromAddress, 
                                                     settingRow.EmailAddress, subject, mailBody);

               // Both using blocks dispose the message and the client after Send, even when Send
               // throws.
               using (smtpClient)
               using (message)
                    smtpClient.Send(message);
          }

          private string mailBody = string.Empty;
          private string subject = string.Empty;
          SmtpConfigSettings smtpConfigSettings = new SmtpConfigSettings();
          SettingParamDataSet settingsDataSet = new SettingParamDataSet();
          SettingParamDataSet.SettingsRow settingRow = null;
     }
}
