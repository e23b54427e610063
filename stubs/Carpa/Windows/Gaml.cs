// Stand-in for the Carpa framework's Carpa.Windows.Gaml, which no registry serves.
namespace Carpa.Windows.Gaml
{
    using System;
    using System.IO;
    using System.Windows.Markup;
    using Carpa.Windows.Controls;

    /// <summary>
    /// Reads forms from GAML files, XAML whose root element is the form's class.
    /// </summary>
    public static class GamlReader
    {
        /// <summary>
        /// Loads a form from a file beside the program.
        /// </summary>
        /// <typeparam name="T">The form's class.</typeparam>
        /// <param name="file">The file's name.</param>
        /// <returns>The form.</returns>
        public static T LoadForm<T>(string file) where T : Form
        {
            using (FileStream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)))
                return (T)XamlReader.Load(stream);
        }
    }
}
