/*
 * Keeps the mail settings in the SMTP section of the program's INI file and the signature in a
 * separate file, and sends mail with them. ReadIniSmtp and WriteIniSmtp use the same keys, so
 * settings that are written read back with the same values. SendTest and SendMail each build a
 * MailMessage and send it through an SmtpClient configured from those settings, and report the
 * outcome as a boolean. SendMail loads the settings itself on every call. GetAddresses turns a
 * semicolon-separated field into the list form that SendMail takes.
 */
using WelleNex.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace WelleNex.BusinessLayer
{
    public class MailManager
    {
        /// <summary>
        /// Builds the settings from the SMTP keys of the INI file. Signatur is the exception: it
        /// comes from GetSignatur, not from the INI.
        /// </summary>
        public static Smtp ReadIniSmtp()
        {
            Smtp smtp = new Smtp();
            smtp.User = Utility.GetIniValue("SMTP", "User", CommonCode.WELLENEX_INI_PATH);
            smtp.SmtpAddress = Utility.GetIniValue("SMTP", "SmtpAddress", CommonCode.WELLENEX_INI_PATH);
            smtp.Password = Utility.GetIniValue("SMTP", "Password", CommonCode.WELLENEX_INI_PATH);
            int port = 0;
            // A missing or non-numeric Port falls back to 25, so "587" gives 587 and "" or "abc"
            // gives 25.
            smtp.Port = int.TryParse(Utility.GetIniValue("SMTP", "Port", CommonCode.WELLENEX_INI_PATH), out port) ? port : 25;
            // Only the exact text "1" turns a flag on, so "true" and "0" both read as false.
            // CopyForMe below follows the same rule.
            smtp.Ssl = Utility.GetIniValue("SMTP", "Ssl", CommonCode.WELLENEX_INI_PATH) == "1";
            smtp.Name = Utility.GetIniValue("SMTP", "Name", CommonCode.WELLENEX_INI_PATH);
            smtp.MailAddress = Utility.GetIniValue("SMTP", "MailAddress", CommonCode.WELLENEX_INI_PATH);
            smtp.Signatur = GetSignatur();
            smtp.CopyForMe = Utility.GetIniValue("SMTP", "CopyForMe", CommonCode.WELLENEX_INI_PATH) == "1";
            return smtp;
        }

        /// <summary>
        /// Mirrors ReadIniSmtp key for key and writes booleans as "1" or "0", so they read back
        /// correctly. The signature goes to its own file through SaveSignatur.
        /// </summary>
        public static void WriteIniSmtp(Smtp smtp)
        {
            Utility.WriteIniValue("SMTP", "User", smtp.User, CommonCode.WELLENEX_INI_PATH);
            Utility.WriteIniValue("SMTP", "SmtpAddress", smtp.SmtpAddress, CommonCode.WELLENEX_INI_PATH);
            Utility.WriteIniValue("SMTP", "Password", smtp.Password, CommonCode.WELLENEX_INI_PATH);
            Utility.WriteIniValue("SMTP", "Port", smtp.Port.ToString(), CommonCode.WELLENEX_INI_PATH);
            Utility.WriteIniValue("SMTP", "Ssl", smtp.Ssl ? "1" : "0", CommonCode.WELLENEX_INI_PATH);
            Utility.WriteIniValue("SMTP", "Name", smtp.Name, CommonCode.WELLENEX_INI_PATH);
            Utility.WriteIniValue("SMTP", "MailAddress", smtp.MailAddress, CommonCode.WELLENEX_INI_PATH);
            Utility.WriteIniValue("SMTP", "CopyForMe", smtp.CopyForMe ? "1" : "0", CommonCode.WELLENEX_INI_PATH);
            SaveSignatur(smtp.Signatur);
        }

        /// <summary>
        /// Sends a plain-text message from the configured address to that same address. A true
        /// result shows that the server accepted login and delivery with these settings. Any
        /// exception, including one from a malformed address, gives false without a message.
        /// </summary>
        public static bool SendTest(Smtp smtp)
        {
            bool isSend = true;
            MailMessage mail = new MailMessage();

            try
            {
                MailAddress from = new MailAddress(smtp.MailAddress, smtp.Name, System.Text.Encoding.UTF8);
                mail.From = from;
                mail.Subject = "E-Mail Test";
                mail.To.Add(smtp.MailAddress);
                mail.IsBodyHtml = false;
                mail.Body = string.Format("Diese eMail wurde von WelleNex ONLINE versendet.\r\n\r\nAbsender: {0}",smtp.MailAddress);

                using (SmtpClient smtpClient = new SmtpClient(smtp.SmtpAddress, smtp.Port)
                {
                    UseDefaultCredentials = false,
                    Credentials = new System.Net.NetworkCredential(smtp.User, smtp.Password),
                    EnableSsl = smtp.Ssl
                })
                    smtpClient.Send(mail);
            }
            catch (Exception)
            {
                isSend = false;
            }

            // Runs after both success and failure, because the catch does not rethrow.
            mail.Dispose();
            return isSend;
        }

        /// <summary>
        /// Returns true only when the mail was sent. Argument and invalid-operation errors return
        /// false with their message in error. SMTP errors also give their message. Any
        /// other exception returns false and leaves error empty.
        /// </summary>
        public static bool SendMail(List<string> to, List<string> copy, List<string> blindcopy, string subject, string body, string attachment, out string error)
        {
            error = "";
            bool isSend = true;
            MailMessage mail = new MailMessage();
            // Settings are read from the INI on every call, so changes saved by WriteIniSmtp apply
            // to the next mail.
            Smtp smtp = ReadIniSmtp();

            try
            {
                // If MailAddress is null, Trim throws a NullReferenceException. It lands in the
                // last catch, so the method returns false with an empty error.
                if (String.IsNullOrEmpty(smtp.MailAddress.Trim()))
                {
                    throw new ArgumentException("In den Smtp settings wurde keine Mail Adresse angegeben.");
                }

                if(to.Count == 0)
                {
                    throw new ArgumentException("Es wurde keine Empfänger Adresse angegeben.");
                }

                // Only the first recipient is checked here. A later empty entry fails in To.Add
                // with an ArgumentException instead.
                if(String.IsNullOrEmpty(to[0].Trim()))
                {
                    throw new ArgumentException("Es wurde keine Empfänger Adresse angegeben.");
                }

                MailAddress from = new MailAddress(smtp.MailAddress, smtp.Name, System.Text.Encoding.UTF8);
                mail.From = from;
                mail.Subject = subject;
                foreach (var item in to)
                    mail.To.Add(item);

                if (copy != null)
                {
                    foreach (var item in copy)
                        mail.CC.Add(item);
                }

                // When CopyForMe is set, the sender's own address is added after the caller's CC
                // entries.
                if (smtp.CopyForMe)
                    mail.CC.Add(smtp.MailAddress);
                
                if (blindcopy != null)
                {
                    foreach (var item in blindcopy)
                        mail.Bcc.Add(item);
                }

                // The attachment is required. A null path raises ArgumentNullException, which the
                // argument catch reports. A missing file raises an IO exception that ends in the
                // last catch with no message.
                mail.Attachments.Add(new Attachment(attachment));

                // The body is sent as HTML, unlike the plain text of SendTest.
                mail.IsBodyHtml = true;
                mail.Body = body;

                using (SmtpClient smtpClient = new SmtpClient(smtp.SmtpAddress, smtp.Port)
                {
                    UseDefaultCredentials = false,
                    Credentials = new System.Net.NetworkCredential(smtp.User, smtp.Password),
                    EnableSsl = smtp.Ssl
                })
                    smtpClient.Send(mail);
            }
            catch (System.Net.Mail.SmtpException smtpEx)
            {
                error = smtpEx.Message;
                isSend = false;
            }
            catch (ArgumentException argEx)
            {
                error = argEx.Message;
                isSend = false;
            }
            catch (InvalidOperationException ioe)
            {
                error = ioe.Message;
                isSend = false;
            }
            catch (Exception)
            {
                isSend = false;
            }

            // Reached after success and after every failure, so the attachment is always released.
            mail.Dispose();
            mail = null;
            GC.Collect();

            return isSend;
        }

        public static List<string> GetAddresses(string values)
        {
            List<string> list = new List<string>();

            if (values.Trim() == string.Empty) 
                return list;
            
            string[] vals = values.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var v in vals)
                list.Add(v.Trim());

            return list;
        }

        /// <summary>
        /// Returns an empty string when no signature file exists, so ReadIniSmtp works before any
        /// signature has been saved.
        /// </summary>
        public static string GetSignatur()
        {
            if (!File.Exists(CommonCode.WELLENEX_MAIL_SIGNATUR))
                return string.Empty;

            return File.ReadAllText(CommonCode.WELLENEX_MAIL_SIGNATUR); 
        }

        /// <summary>
        /// Overwrites the whole file, creating it if needed.
        /// </summary>
        public static void SaveSignatur(string signatur)
        {
            File.WriteAllText(CommonCode.WELLENEX_MAIL_SIGNATUR, signatur);
        }
    }
}
