// Stand-in for the Carpa framework's Carpa.Net, which no registry serves: calls go as JSON over HTTP POST.
namespace Carpa.Net
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Net;
    using System.Text;
    using System.Web.Script.Serialization;
    using Carpa.Collections;

    /// <summary>
    /// Receives the answer of a remote method.
    /// </summary>
    /// <typeparam name="T">The type of the answer.</typeparam>
    /// <param name="result">The answer.</param>
    public delegate void WebServiceSucceedEventHandler<T>(T result);

    /// <summary>
    /// The base class of the generated proxies of remote services.
    /// </summary>
    public abstract class WebServiceProxy
    {
        /// <summary>
        /// The server's address, from the appSettings key <c>ServerAddress</c>; service URLs are relative to it.
        /// </summary>
        public static string ServerAddress { get; set; } = ConfigurationManager.AppSettings["ServerAddress"] ?? "http://localhost:8085/";

        private readonly string url;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebServiceProxy"/> class.
        /// </summary>
        /// <param name="url">The service's URL, relative to the server's address.</param>
        protected WebServiceProxy(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Sends the method name and its named arguments to the service and returns at once.
        /// </summary>
        /// <typeparam name="T">The type of the answer.</typeparam>
        /// <param name="methodName">The remote method.</param>
        /// <param name="args">The arguments by name.</param>
        /// <param name="onSuccess">Receives the answer.</param>
        /// <param name="onFailure">Receives the error; when null, the error goes to standard error.</param>
        protected void Invoke<T>(string methodName, HashObject args, WebServiceSucceedEventHandler<T> onSuccess, Action<Exception> onFailure)
        {
            WebClient client = new WebClient { Encoding = Encoding.UTF8 };
            client.Headers[HttpRequestHeader.ContentType] = "application/json";
            client.UploadStringCompleted += (sender, e) =>
            {
                client.Dispose();
                if (e.Error == null)
                    onSuccess((T)FromJson(new JavaScriptSerializer().DeserializeObject(e.Result)));
                else if (onFailure != null)
                    onFailure(e.Error);
                else
                    Console.Error.WriteLine(methodName + ": " + e.Error.Message);
            };
            client.UploadStringAsync(new Uri(ServerAddress + this.url + "/" + methodName), new JavaScriptSerializer().Serialize(args));
        }

        /// <summary>
        /// Turns records into hash objects and the wire's universal times into local ones.
        /// </summary>
        private static object FromJson(object value)
        {
            IDictionary<string, object> record = value as IDictionary<string, object>;
            if (record != null)
            {
                HashObject hash = new HashObject();
                foreach (KeyValuePair<string, object> pair in record)
                    hash.Add(pair.Key, FromJson(pair.Value));
                return hash;
            }
            object[] list = value as object[];
            if (list != null)
                return Array.ConvertAll(list, FromJson);
            return value is DateTime ? ((DateTime)value).ToLocalTime() : value;
        }
    }
}
