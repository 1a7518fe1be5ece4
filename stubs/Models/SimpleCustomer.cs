// Stand-in for the maker's shared Common library (Models), which can't be had here.
using System.Collections.Generic;

namespace Galretix.Common.Models
{
    /// <summary>
    /// A customer's id, name, email and phone.
    /// </summary>
    public class SimpleCustomer
    {
        public SimpleCustomer()
        {
        }

        /// <summary>
        /// Reads each field from the key of its lower-case name, or from the key that keys maps
        /// that name to; a missing key leaves the field null.
        /// </summary>
        public SimpleCustomer(IDictionary<string, object> source, Dictionary<string, string> keys)
        {
            Id = Read(source, keys, "id");
            Name = Read(source, keys, "name");
            Email = Read(source, keys, "email");
            Phone = Read(source, keys, "phone");
        }

        private static string Read(IDictionary<string, object> source, Dictionary<string, string> keys, string field)
        {
            string key;
            object value;
            if (!keys.TryGetValue(field, out key)) key = field;
            source.TryGetValue(key, out value);
            return value?.ToString();
        }

        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
    }
}
