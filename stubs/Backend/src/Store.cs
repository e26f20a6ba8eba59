// A stand-in for the company's back end, for running and testing WinPos here:
// the records that the program posts, kept in memory, and the running numbers the back end issues.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public class Store
    {
        private readonly Dictionary<string, Dictionary<string, JObject>> _records =
            new Dictionary<string, Dictionary<string, JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> _numbers = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly object _lock = new object();

        public Store(Seed seed) { Seed = seed; }

        public Seed Seed { get; }

        /// <summary>Saves (or replaces) a record of a kind under its key.</summary>
        public JObject Save(string kind, string key, JObject record)
        {
            lock (_lock)
            {
                if (!_records.TryGetValue(kind, out var table))
                    _records[kind] = table = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
                table[key ?? ""] = record;
                return record;
            }
        }

        public JObject Find(string kind, string key)
        {
            lock (_lock)
                return key != null && _records.TryGetValue(kind, out var table) && table.TryGetValue(key, out var r) ? r : null;
        }

        public List<JObject> All(string kind)
        {
            lock (_lock)
                return _records.TryGetValue(kind, out var table) ? table.Values.ToList() : new List<JObject>();
        }

        /// <summary>The next running number of a kind, e.g. Next("R") gives "R" + yyMMdd + "00001", then "...00002".</summary>
        public string Next(string prefix, int digits = 5)
        {
            lock (_lock)
            {
                _numbers.TryGetValue(prefix, out var n);
                _numbers[prefix] = ++n;
                return prefix + DateTime.Now.ToString("yyMMdd") + n.ToString().PadLeft(digits, '0');
            }
        }
    }
}
