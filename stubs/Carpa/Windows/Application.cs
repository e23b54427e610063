// Stand-in for the Carpa framework's Carpa.Windows.Application, which no registry serves.
namespace Carpa.Windows
{
    using System.Windows;

    /// <summary>
    /// The base class of an application: its start-up goes to <see cref="DoStartup"/>.
    /// </summary>
    public abstract class Application : System.Windows.Application
    {
        /// <inheritdoc />
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            this.DoStartup();
        }

        /// <summary>
        /// Runs once when the application starts.
        /// </summary>
        protected abstract void DoStartup();
    }
}
