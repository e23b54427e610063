namespace SchedulerWeb.Proxy
{
    using Carpa.Net;

    /// <summary>
    /// Generated proxy of SchedulerWeb.MainService.
    /// </summary>
    public class MainServiceProxy : WebServiceProxy
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MainServiceProxy"/> class.
        /// </summary>
        public MainServiceProxy() : base("SchedulerWeb/SchedulerWeb.MainService.ajax") { }
    }
}
