// Stand-in for the Carpa.Web server's SchedulerController: schedules are kept in memory, apart for each control.
namespace Carpa.Web
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Web.Script.Serialization;
    using Carpa.Net;
    using MyScheduler;

    /// <summary>
    /// Answers SchedulerController's methods, posted as JSON to its URL and the method's name.
    /// </summary>
    public static class Program
    {
        private static readonly Dictionary<string, List<IDictionary<string, object>>> Controls = new Dictionary<string, List<IDictionary<string, object>>>();

        /// <summary>
        /// Serves on the address given, else on the proxies' setting, until stopped.
        /// </summary>
        /// <param name="args">The server's address, such as http://localhost:8085/.</param>
        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : WebServiceProxy.ServerAddress);
            Console.WriteLine("Serving; Ctrl+C stops.");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts serving on a background thread.
        /// </summary>
        /// <param name="address">The server's address, ending with a slash.</param>
        public static void Start(string address)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address + "Carpa.Web/Carpa.Web.Script.UI.SchedulerController.ajax/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                    Serve(listener.GetContext());
            }) { IsBackground = true }.Start();
        }

        private static void Serve(HttpListenerContext context)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            string method = context.Request.Url.Segments.Last();
            IDictionary<string, object> args = (IDictionary<string, object>)json.DeserializeObject(new StreamReader(context.Request.InputStream).ReadToEnd());
            string control = (string)args["controlClientID"];
            if (!Controls.ContainsKey(control))
                Controls[control] = new List<IDictionary<string, object>>();
            List<IDictionary<string, object>> schedules = Controls[control];
            IDictionary<string, object> schedule = args.ContainsKey("schedule") ? (IDictionary<string, object>)args["schedule"] : null;
            object answer = null;
            switch (method)
            {
                case "GetDataSource":
                    answer = new Dictionary<string, object> { { "Schedules", Select(schedules, (DateTime)args["dateTime"], (SchedulerMode)args["mode"]) } };
                    break;
                case "AddSchedule":
                    schedule["ID"] = Guid.NewGuid().ToString();
                    schedules.Add(schedule);
                    answer = schedule;
                    break;
                case "UpdateSchedule":
                    int index = schedules.FindIndex(s => Equals(s["ID"], schedule["ID"]));
                    if (index >= 0)
                        answer = schedules[index] = schedule;
                    break;
                case "DeleteSchedule":
                    answer = schedules.RemoveAll(s => Equals(s["ID"], schedule["ID"])) > 0;
                    break;
                default:
                    context.Response.StatusCode = 404;
                    answer = "Unknown method " + method;
                    break;
            }
            byte[] body = Encoding.UTF8.GetBytes(json.Serialize(answer));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The schedules on the day, in the Monday-to-Sunday week or in the month that holds the date, in order of date.
        /// </summary>
        private static IDictionary<string, object>[] Select(List<IDictionary<string, object>> schedules, DateTime date, SchedulerMode mode)
        {
            DateTime day = date.ToLocalTime().Date;
            DateTime from = mode == SchedulerMode.Week ? day.AddDays(-(((int)day.DayOfWeek + 6) % 7))
                : mode == SchedulerMode.Month ? day.AddDays(1 - day.Day) : day;
            DateTime to = mode == SchedulerMode.Week ? from.AddDays(7) : mode == SchedulerMode.Month ? from.AddMonths(1) : from.AddDays(1);
            return schedules.Where(s => ((DateTime)s["Date"]).ToLocalTime() >= from && ((DateTime)s["Date"]).ToLocalTime() < to)
                .OrderBy(s => (DateTime)s["Date"]).ToArray();
        }
    }
}
