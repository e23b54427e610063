namespace Scheduler
{
    using System;

    /// <summary>
    /// The start of the application.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Creates the application and runs it.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            new App().Run();
        }
    }
}
