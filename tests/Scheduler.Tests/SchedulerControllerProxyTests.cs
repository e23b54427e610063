/*
 * Tests SchedulerControllerProxy end to end against Carpa.Web.Program's in-memory server, which
 * the static constructor starts once on a free loopback port. Each test passes its own control
 * name, and the server keeps a separate list per control, so no test sees another's schedules. Add
 * and Titles wrap the asynchronous proxy calls in Wait.
 */
namespace Scheduler.Tests
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using Carpa.Collections;
    using Carpa.Net;
    using Carpa.Web.Script.UI.Proxy;
    using MyScheduler;
    using Xunit;

    /// <summary>
    /// The schedule calls, through the server stand-in on a free localhost port.
    /// </summary>
    public class SchedulerControllerProxyTests
    {
        /// <summary>
        /// Every test builds its schedules from this one fixed time.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2026, 12, 14, 9, 0, 0);
        private readonly SchedulerControllerProxy proxy = new SchedulerControllerProxy();

        static SchedulerControllerProxyTests()
        {
            // Port 0 lets the system pick a free port, and stopping the probe releases it for the
            // HttpListener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Invoke reads this static property on every call, so every proxy in the process now
            // talks to this port.
            WebServiceProxy.ServerAddress = "http://localhost:" + port + "/";
            // Start returns once listening and serves on a background thread.
            Carpa.Web.Program.Start(WebServiceProxy.ServerAddress);
        }

        [Fact]
        public void AddedSchedulesComeBackByDayAndByMondayToSundayWeek()
        {
            // Six days on is the last day of the Monday-to-Sunday week.
            DateTime sunday = Monday.AddDays(6);
            // Adding Sunday first means the Week result's order shows the server sorts by date,
            // not by insertion.
            this.Add("add", sunday, "Sunday");
            this.Add("add", Monday, "Monday");
            Assert.Equal(new[] { "Sunday" }, this.Titles("add", sunday, SchedulerMode.Day));
            Assert.Equal(new[] { "Monday", "Sunday" }, this.Titles("add", sunday, SchedulerMode.Week));
        }

        [Fact]
        public void UpdatedTitleIsReadBack()
        {
            IHashObject schedule = this.Add("update", Monday, "Draft");
            schedule["Title"] = "Final";
            IHashObject updated = Wait<IHashObject>(done => this.proxy.UpdateSchedule("update", schedule, done));
            // Checks that the time survives serialization and FromJson's conversion to local time.
            Assert.Equal(Monday, updated["Date"]);
            Assert.Equal(new[] { "Final" }, this.Titles("update", Monday, SchedulerMode.Day));
        }

        [Fact]
        public void DeleteAnswersTrueThenFalse()
        {
            IHashObject schedule = this.Add("delete", Monday, "Gone");
            Assert.True(Wait<bool>(done => this.proxy.DeleteSchedule("delete", schedule, done)));
            // The second delete finds no matching ID, so RemoveAll removes nothing and the answer
            // is false.
            Assert.False(Wait<bool>(done => this.proxy.DeleteSchedule("delete", schedule, done)));
            // Month mode covers the whole month, so an empty result shows nothing remains.
            Assert.Empty(this.Titles("delete", Monday, SchedulerMode.Month));
        }

        private IHashObject Add(string control, DateTime date, string title)
        {
            IHashObject schedule = new HashObject(new[] { "Date", "Title", "Content" }, new object[] { date, title, "" });
            return Wait<IHashObject>(done => this.proxy.AddSchedule(control, schedule, done));
        }

        private string[] Titles(string control, DateTime date, SchedulerMode mode)
        {
            IHashObject source = Wait<IHashObject>(done => this.proxy.GetDataSource(control, date, mode, done));
            return ((object[])source["Schedules"]).Cast<IHashObject>().Select(s => (string)s["Title"]).ToArray();
        }

        private static T Wait<T>(Action<WebServiceSucceedEventHandler<T>> call)
        {
            TaskCompletionSource<T> answer = new TaskCompletionSource<T>();
            call(answer.SetResult);
            // A missing answer fails the assertion with "no answer" instead of throwing.
            Assert.True(answer.Task.Wait(10000), "no answer");
            return answer.Task.Result;
        }
    }
}
