namespace Carpa.Web.Script.UI.Proxy
{
    using Carpa.Collections;
    using Carpa.Net;
    using MyScheduler;

    /// <summary>
    /// Generated proxy of Carpa.Web.Script.UI.SchedulerController.
    /// </summary>
    public class SchedulerControllerProxy : WebServiceProxy
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerControllerProxy"/> class.
        /// </summary>
        public SchedulerControllerProxy() : base("Carpa.Web/Carpa.Web.Script.UI.SchedulerController.ajax") { }

        /// <summary>
        /// Asynchronously invokes the remote method <c>GetDataSource</c>.
        /// </summary>
        /// <param name="controlClientID">The controlClientID parameter.</param>
        /// <param name="dateTime">The dateTime parameter.</param>
        /// <param name="mode">The mode parameter.</param>
        /// <param name="onSuccess">The event handler that receives operation result.</param>
        public void GetDataSource(string controlClientID, System.DateTime dateTime, SchedulerMode mode
            , WebServiceSucceedEventHandler<IHashObject> onSuccess)
        {
            // The method name and parameter names are sent as strings and must match the remote
            // SchedulerController exactly; renaming the C# parameters does not change them.
            string methodName = "GetDataSource";
            string[] paraNames = new string[] { "controlClientID", "dateTime", "mode" };
            // Names and values are paired by position, so paraNames and the object array must keep
            // the same order and length. The call returns at once and onSuccess runs later with
            // the result; null is passed for the last argument.
            base.Invoke<IHashObject>(methodName, new HashObject(paraNames, new object[] { controlClientID, dateTime, mode }), onSuccess, null);
        }

        /// <summary>
        /// Asynchronously invokes the remote method <c>AddSchedule</c>.
        /// </summary>
        /// <param name="controlClientID">The controlClientID parameter.</param>
        /// <param name="schedule">The schedule parameter.</param>
        /// <param name="onSuccess">The event handler that receives operation result.</param>
        public void AddSchedule(string controlClientID, IHashObject schedule
            , WebServiceSucceedEventHandler<IHashObject> onSuccess)
        {
            string methodName = "AddSchedule";
            string[] paraNames = new string[] { "controlClientID", "schedule" };
            // The whole schedule object is sent as given, together with the control ID that
            // identifies which scheduler on the server it belongs to.
            base.Invoke<IHashObject>(methodName, new HashObject(paraNames, new object[] { controlClientID, schedule }), onSuccess, null);
        }

        /// <summary>
        /// Asynchronously invokes the remote method <c>UpdateSchedule</c>.
        /// </summary>
        /// <param name="controlClientID">The controlClientID parameter.</param>
        /// <param name="schedule">The schedule parameter.</param>
        /// <param name="onSuccess">The event handler that receives operation result.</param>
        public void UpdateSchedule(string controlClientID, IHashObject schedule
            , WebServiceSucceedEventHandler<IHashObject> onSuccess)
        {
            string methodName = "UpdateSchedule";
            string[] paraNames = new string[] { "controlClientID", "schedule" };
            // Same shape as AddSchedule; only the remote method name differs, so the server
            // decides between insert and update by this name.
            base.Invoke<IHashObject>(methodName, new HashObject(paraNames, new object[] { controlClientID, schedule }), onSuccess, null);
        }

        /// <summary>
        /// Asynchronously invokes the remote method <c>DeleteSchedule</c>.
        /// </summary>
        /// <param name="controlClientID">The controlClientID parameter.</param>
        /// <param name="schedule">The schedule parameter.</param>
        /// <param name="onSuccess">The event handler that receives operation result.</param>
        public void DeleteSchedule(string controlClientID, IHashObject schedule
            , WebServiceSucceedEventHandler<bool> onSuccess)
        {
            string methodName = "DeleteSchedule";
            string[] paraNames = new string[] { "controlClientID", "schedule" };
            // Unlike the other calls, the result is typed as bool rather than IHashObject.
            base.Invoke<bool>(methodName, new HashObject(paraNames, new object[] { controlClientID, schedule }), onSuccess, null);
        }
    }
}
