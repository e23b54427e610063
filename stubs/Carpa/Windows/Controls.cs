// Stand-in for the Carpa framework's Carpa.Windows.Controls, which no registry serves.
namespace Carpa.Windows.Controls
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Opens pages in the application's main window.
    /// </summary>
    public static class PageManager
    {
        /// <summary>
        /// Creates the page's action (the class named after the page with "Action", in the application's
        /// assembly), initializes it and shows its form in the main window.
        /// </summary>
        /// <param name="page">The page's form file, such as "Main.gaml".</param>
        public static void Navigate(string page)
        {
            string name = Path.GetFileNameWithoutExtension(page) + "Action";
            Type type = System.Windows.Application.Current.GetType().Assembly.GetTypes().First(t => t.Name == name);
            PageAction action = (PageAction)Activator.CreateInstance(type);
            action.Initialize();
            Window window = System.Windows.Application.Current.MainWindow ?? new Window();
            window.Content = action.Form;
            window.Show();
        }
    }

    /// <summary>
    /// A page's form, paired with its action.
    /// </summary>
    public abstract class Form : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Gets the action of the form.
        /// </summary>
        public PageAction Action { get; internal set; }

        /// <summary>
        /// Runs once the form's action is set.
        /// </summary>
        protected internal abstract void InitializeAction();
    }

    /// <summary>
    /// The action behind a form.
    /// </summary>
    public abstract class PageAction
    {
        /// <summary>
        /// Gets the form, once initialized.
        /// </summary>
        public Form Form { get; protected set; }

        /// <summary>
        /// Makes the form and pairs it with this action.
        /// </summary>
        public abstract void Initialize();
    }

    /// <summary>
    /// The action behind a form of type <typeparamref name="TForm"/>, served by <typeparamref name="TProxy"/>.
    /// </summary>
    public abstract class PageAction<TForm, TProxy> : PageAction where TForm : Form
    {
        private readonly TForm givenForm;

        /// <summary>
        /// Initializes a new instance whose form is made by <see cref="CreateForm"/>.
        /// </summary>
        protected PageAction()
        {
        }

        /// <summary>
        /// Initializes a new instance with the given form.
        /// </summary>
        /// <param name="form">The form.</param>
        protected PageAction(TForm form)
        {
            this.givenForm = form;
        }

        /// <inheritdoc />
        public override void Initialize()
        {
            this.Form = this.givenForm ?? this.CreateForm();
            this.Form.Action = this;
            this.Form.InitializeAction();
        }

        /// <summary>
        /// Makes the form when none was given.
        /// </summary>
        protected abstract TForm CreateForm();
    }

    /// <summary>
    /// A WPF label.
    /// </summary>
    public class Label : System.Windows.Controls.Label
    {
    }
}
