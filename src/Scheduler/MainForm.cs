namespace Scheduler
{
    using System;
    using System.Diagnostics;
    using Carpa.Windows.Controls;

    /// <summary>
    /// The form in some navigated page.
    /// </summary>
    public class MainForm : Form
    {
        /// <inheritdoc />
        [DebuggerNonUserCode()]
        protected override void InitializeAction()
        {
            // The cast throws if the form's action is some other type, so this form must always be
            // paired with MainAction.
            MainAction action = (MainAction)base.Action;
        }
    }
}
