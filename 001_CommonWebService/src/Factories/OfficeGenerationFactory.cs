/*
 * Sends Word and PowerPoint export requests, for one screen or for many, to an office generation
 * web service and hands the generated bytes back to a callback the caller supplies. Each of the
 * four export kinds keeps its own dictionary from the caller's sender object to its callback. The
 * sender goes out with the async call as its user state and comes back on the completed event,
 * where it picks out the callback and removes it. A failed call gives the callback null instead of
 * a result, and all four exports share the one service client built in the constructor.
 */
namespace CommonWebService.Factories
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Windows;

    using CommonWebService.OfficeGenerationService;

    using NLog;

    public class OfficeGenerationFactory
    {
        /// <summary>
        /// Passed only to the single-screen PowerPoint call; the Word call takes no such argument.
        /// </summary>
        private const string Temp = "temp";
        private readonly BasicHttpBinding binding;
        private readonly OfficeGenerationServiceClient client;
        /// <summary>
        /// Each dictionary holds at most one waiting callback per sender, because the sender is the
        /// key that the completed event hands back.
        /// </summary>
        private readonly Dictionary<object, Action<byte[]>> exportScreenToWordSubscribeList = new Dictionary<object, Action<byte[]>>();
        private readonly Dictionary<object, Action<byte[]>> exportAllScreensToWordSubscribeList = new Dictionary<object, Action<byte[]>>();
        private readonly Dictionary<object, Action<byte[]>> exportScreenToPowerPointSubscribeList = new Dictionary<object, Action<byte[]>>();
        private readonly Dictionary<object, Action<byte[]>> exportAllScreensToPowerPointSubscribeList = new Dictionary<object, Action<byte[]>>();
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public OfficeGenerationFactory()
        {
            // Uses plain HTTP with no security mode, and raises the receive limits to
            // Int32.MaxValue so that the default size limit does not reject large generated
            // documents.
            this.binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue                
            };

            // Resolves the address against the URI the application was loaded from, so the leading
            // ../ climbs one folder up from the folder that holds the application package.
            client = new OfficeGenerationServiceClient(
                        this.binding,
                        new System.ServiceModel.EndpointAddress(new Uri(Application.Current.Host.Source, "../Services/OfficeGenerationService.svc")));
        }

        public void ExportScreenToWord(string imageId, Guid userId, string projectName, string screenName, string userName, bool isXformat, object sender, Action<byte[]> callback)
        {
            // A new identifier is made for every request and sent along with the image id.
            var operationId = Guid.NewGuid();

            // Without a callback the request is still sent, but nothing is registered, so its
            // completion is ignored.
            if (callback != null)
            {
                // Dictionary.Add throws if this sender still has a single-screen Word export
                // waiting for completion.
                this.exportScreenToWordSubscribeList.Add(sender, callback);

                client.GenerateWordWithImageCompleted += this.ClientGenerateWordWithImageCompleted;
            }

            // The sender is passed as the user state, and the completed event returns it as
            // e.UserState.
            client.GenerateWordWithImageAsync(imageId, userId, operationId, projectName, screenName, userName, isXformat, sender);
        }

        private void ClientGenerateWordWithImageCompleted(object sender, GenerateWordWithImageCompletedEventArgs e)
        {
            // A fault or an empty answer reaches the callback as null, and the callback is dropped
            // either way, so the sender's export ends and its next one can start.
            if (this.exportScreenToWordSubscribeList.ContainsKey(e.UserState))
            {
                // If the callback throws, the Remove below does not run and the sender stays
                // registered.
                this.exportScreenToWordSubscribeList[e.UserState].Invoke(e.Error == null ? e.Result : null);
                this.exportScreenToWordSubscribeList.Remove(e.UserState);
            }       
        }

        public void ExportAllScreensToWord(Dictionary<int, string> screenData, Dictionary<int,string> screenInfo, Guid userId, string userName, string projectName, bool isXformat, object sender, Action<byte[]> callback)
        {
            if (callback != null)
            {
                // Unlike the single-screen exports, a repeat request from the same sender replaces
                // the waiting callback instead of throwing.
                if (this.exportAllScreensToWordSubscribeList.ContainsKey(sender))
                {
                    this.exportAllScreensToWordSubscribeList[sender] = callback;
                }
                else
                {
                    this.exportAllScreensToWordSubscribeList.Add(sender, callback);
                }
            }

            // The handler is attached whether or not a callback was given; when the sender has no
            // entry, the handler does nothing.
            client.GenerateWordWithImagesCompleted += this.ClientGenerateWordWithImagesCompleted;

            // The screenData and screenInfo maps go to the service unchanged, together with the
            // sender as the user state.
            client.GenerateWordWithImagesAsync(screenData, screenInfo, userId, projectName, userName, isXformat, sender);
        }

        private void ClientGenerateWordWithImagesCompleted(object sender, GenerateWordWithImagesCompletedEventArgs e)
        {
            if (this.exportAllScreensToWordSubscribeList.ContainsKey(e.UserState))
            {
                this.exportAllScreensToWordSubscribeList[e.UserState].Invoke(e.Error == null ? e.Result : null);
                this.exportAllScreensToWordSubscribeList.Remove(e.UserState);
            }       
        }

        public void ExportScreenToPowerPoint(string imageId, Guid userId, string projectName, string screenName, string userName, bool isXformat, object sender, Action<byte[]> callback)
        {
            var operationId = Guid.NewGuid();

            if (callback != null)
            {
                // Add throws if this sender has a single-screen PowerPoint export still pending.
                this.exportScreenToPowerPointSubscribeList.Add(sender, callback);
                client.GeneratePowerPointWithImageCompleted += this.ClientGeneratePowerPointWithImageCompleted;
            }

            // This call differs from the Word call only in the extra Temp argument placed after
            // the operation id.
            client.GeneratePowerPointWithImageAsync(imageId, userId, operationId, Temp, projectName, screenName, userName, isXformat, sender);
        }

        private void ClientGeneratePowerPointWithImageCompleted(object sender, GeneratePowerPointWithImageCompletedEventArgs e)
        {
            // Uses the same lookup and null-on-error rule as the Word handlers, keyed by the
            // returned user state.
            if (this.exportScreenToPowerPointSubscribeList.ContainsKey(e.UserState))
            {
                this.exportScreenToPowerPointSubscribeList[e.UserState].Invoke(e.Error == null ? e.Result : null);
                this.exportScreenToPowerPointSubscribeList.Remove(e.UserState);
            }       
        }

        public void ExportAllScreensToPowerPoint(Dictionary<int, string> screenData, Dictionary<int, string> screenInfo, Guid userId, string userName, string projectName, bool isXformat, object sender, Action<byte[]> callback)
        {
            if (callback != null)
            {
                if (this.exportAllScreensToPowerPointSubscribeList.ContainsKey(sender))
                {
                    this.exportAllScreensToPowerPointSubscribeList[sender] = callback;
                }
                else
                {
                    this.exportAllScreensToPowerPointSubscribeList.Add(sender, callback);
                }

            }

            // As with the Word variant, the handler is attached even when no callback was
            // registered.
            client.GeneratePowerPointWithImagesCompleted += this.ClientGeneratePowerPointWithImagesCompleted;

            client.GeneratePowerPointWithImagesAsync(screenData, screenInfo, userId, projectName, userName, isXformat, sender);
        }

        private void ClientGeneratePowerPointWithImagesCompleted(object sender, GeneratePowerPointWithImagesCompletedEventArgs e)
        {
            if (this.exportAllScreensToPowerPointSubscribeList.ContainsKey(e.UserState))
            {
                // The callback runs first and its entry is removed afterwards, so a later request
                // from this sender starts from a new entry.
                this.exportAllScreensToPowerPointSubscribeList[e.UserState].Invoke(e.Error == null ? e.Result : null);
                this.exportAllScreensToPowerPointSubscribeList.Remove(e.UserState);
            }       
        }
    }
}
