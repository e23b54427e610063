namespace Scheduler
{
    using Carpa.Windows.Controls;

    /// <summary>
    /// The application class of the application.
    /// </summary>
    public class App : Carpa.Windows.Application
    {
        ///<inheritdoc/>
        protected override void DoStartup()
        {
            // Show the main form.
            PageManager.Navigate("Main.gaml");
        }
    }
}
