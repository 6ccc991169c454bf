/*
 * Sends email through a SOAP mail service and offers fire-and-forget calls for exception mails and
 * server-side log lines. SendEmail first logs the recipient and whether the app runs out of
 * browser. It then registers the callback keyed by sender and starts the send with sender as the
 * user state. The completion handler invokes and removes the matching callback.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using CommonWebService.MailService;
using NLog;

namespace CommonWebService.Factories
{
    public class MailServiceFactory
    {
        private readonly MailServiceSoapClient emailServiceClient;
        private readonly BasicHttpBinding binding;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly Dictionary<object, Action<SendEmailCompletedEventArgs>> sendMailSubscribeList =
    new Dictionary<object, Action<SendEmailCompletedEventArgs>>();

        public MailServiceFactory()
        {
            binding = new BasicHttpBinding(BasicHttpSecurityMode.None) { MaxReceivedMessageSize = 2147483647, MaxBufferSize = 2147483647 };
            emailServiceClient = new MailServiceSoapClient(binding, new EndpointAddress(new Uri(System.Windows.Application.Current.Host.Source, "../Services/MailService.asmx")));

            Logger.Info("MailServiceFactory | constructor");
        }

        public void SendEmail(string mailTo, string mailFrom, string mailCC,
            string mailSubject, string mailBody, ArrayOfString attachment, object sender, Action<SendEmailCompletedEventArgs> callback)
        {
            var logMessage = string.Format("{0} | is OOB = {1}", mailTo, System.Windows.Application.Current.IsRunningOutOfBrowser);
            LogToFile("MailServiceFactorySendStart.txt", logMessage);

            Logger.Info("SendEmail |");
            if (callback != null)
            {
                // Unlike the other factories, sender is used as the key exactly as given. When a
                // callback is given, sender must be non-null and not already pending, because
                // Dictionary.Add throws on a null or duplicate key.
                sendMailSubscribeList.Add(sender, callback);
                // The handler is attached on every call with a callback; its lookup and removal
                // still keep each callback to one invocation.
                emailServiceClient.SendEmailCompleted += EmailServiceClientSendEmailCompleted;
            }
            emailServiceClient.SendEmailAsync(mailTo, mailFrom, mailCC, mailSubject, mailBody, attachment, sender);
        }

        private void EmailServiceClientSendEmailCompleted(object sender, SendEmailCompletedEventArgs e)
        {
            if (sendMailSubscribeList.ContainsKey(e.UserState))
            {
                sendMailSubscribeList[e.UserState](e);
                sendMailSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// Has no callback or completion handler, so the outcome of this call is never observed.
        /// </summary>
        public void SendLogEmail(string mailSubject, string mailBody)
        {
            Logger.Info("SendLogEmail |");
            emailServiceClient.SendExceptionEmailAsync(mailBody, mailSubject);
        }

        /// <summary>
        /// Also fire-and-forget; SendEmail uses it to record each send attempt before sending.
        /// </summary>
        public void LogToFile(string fileName, string message)
        {
            emailServiceClient.LogToFileAsync(fileName, message);
        }
    }
}
