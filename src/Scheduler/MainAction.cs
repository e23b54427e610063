namespace Scheduler
{
    using Carpa.Windows.Controls;
    using Carpa.Windows.Gaml;
    using SchedulerWeb.Proxy;

    /// <summary>
    /// The action class as the behind class of the form.
    /// </summary>
    public class MainAction : PageAction<MainForm, MainServiceProxy>
    {
        ///<inheritdoc/>
        public override void Initialize()
        {
            // Kept so the form setup done by PageAction still runs before any code added here.
            base.Initialize();
        }

        ///<param name="form">An instance of Main class.</param>
        public MainAction(MainForm form) : base(form) { }

        ///<inheritdoc/>
        public MainAction() { }

        ///<inheritdoc/>
        protected override MainForm CreateForm()
        {
            // Loads the form from a GAML file.
            return GamlReader.LoadForm<MainForm>("Main.gaml");
        }
    }
}
