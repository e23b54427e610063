/*
 * Adds two schedules, reads them back by day and by week, renames one and deletes the other, all
 * through SchedulerControllerProxy. Each remote call answers through a callback, and Wait makes it
 * blocking: it passes a TaskCompletionSource's SetResult as that callback and waits up to ten
 * seconds. Schedules are IHashObject records with Date, Title and Content keys, and Print expects
 * the ID key on records that came back from the server.
 */
namespace ScheduleExample
{
    using System;
    using System.Threading.Tasks;
    using Carpa.Collections;
    using Carpa.Net;
    using Carpa.Web.Script.UI.Proxy;
    using MyScheduler;

    /// <summary>
    /// Adds, lists, updates and deletes schedules through <see cref="SchedulerControllerProxy"/>.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example against the server at the ServerAddress setting.
        /// </summary>
        public static void Main()
        {
            SchedulerControllerProxy proxy = new SchedulerControllerProxy();
            const string control = "example";
            // Wednesday is two days after monday, at the same 09:00 time.
            DateTime monday = new DateTime(2026, 12, 14, 9, 0, 0), wednesday = monday.AddDays(2);
            IHashObject meeting = Wait<IHashObject>(done => proxy.AddSchedule(control, Schedule(monday, "Team meeting"), done));
            IHashObject dentist = Wait<IHashObject>(done => proxy.AddSchedule(control, Schedule(wednesday, "Dentist"), done));
            Print("Added", meeting);
            Print("Added", dentist);
            // Day mode lists only the schedules on wednesday's day, while Week mode lists the
            // whole week around it, which can hold both.
            foreach (SchedulerMode mode in new[] { SchedulerMode.Day, SchedulerMode.Week })
            {
                IHashObject source = Wait<IHashObject>(done => proxy.GetDataSource(control, wednesday, mode, done));
                // The answer's Schedules entry arrives as an object array of records, so a missing
                // key or another type throws here.
                foreach (IHashObject schedule in (object[])source["Schedules"])
                    Print(mode.ToString(), schedule);
            }
            // This changes only the local record; the server sees it when UpdateSchedule sends the
            // whole record, ID included.
            meeting["Title"] = "Team meeting, room 2";
            Print("Updated", Wait<IHashObject>(done => proxy.UpdateSchedule(control, meeting, done)));
            Console.WriteLine("Deleted: " + Wait<bool>(done => proxy.DeleteSchedule(control, dentist, done)));
        }

        private static IHashObject Schedule(DateTime date, string title)
        {
            // No ID is set here; the record gets one only in the answer to AddSchedule.
            return new HashObject(new[] { "Date", "Title", "Content" }, new object[] { date, title, "" });
        }

        private static void Print(string label, IHashObject schedule)
        {
            // If the record has no ID key, the indexer throws KeyNotFoundException.
            Console.WriteLine("{0}: {1:yyyy-MM-dd HH:mm} {2} ({3})", label, schedule["Date"], schedule["Title"], schedule["ID"]);
        }

        private static T Wait<T>(Action<WebServiceSucceedEventHandler<T>> call)
        {
            TaskCompletionSource<T> answer = new TaskCompletionSource<T>();
            // Only success reaches answer, so a call that never succeeds surfaces as the timeout
            // below.
            call(answer.SetResult);
            // Wait(10000) returns false after ten seconds without a result.
            if (!answer.Task.Wait(10000))
                throw new TimeoutException("No answer from " + WebServiceProxy.ServerAddress);
            return answer.Task.Result;
        }
    }
}
