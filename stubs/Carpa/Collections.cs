// Stand-in for the Carpa framework's Carpa.Collections, which no registry serves.
namespace Carpa.Collections
{
    using System.Collections.Generic;

    /// <summary>
    /// A record of named values.
    /// </summary>
    public interface IHashObject : IDictionary<string, object>
    {
    }

    /// <summary>
    /// The dictionary behind <see cref="IHashObject"/>.
    /// </summary>
    public class HashObject : Dictionary<string, object>, IHashObject
    {
        /// <summary>
        /// Initializes a new, empty instance of the <see cref="HashObject"/> class.
        /// </summary>
        public HashObject()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HashObject"/> class that pairs names and values by position.
        /// </summary>
        /// <param name="names">The names.</param>
        /// <param name="values">The values, one for each name.</param>
        public HashObject(string[] names, object[] values)
        {
            for (int i = 0; i < names.Length; i++)
                this.Add(names[i], values[i]);
        }
    }
}
