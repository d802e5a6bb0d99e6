/*
 * Answers queries against the raw command-line arguments, matching names without regard to letter
 * case; values are read from "name=value" arguments, with a choice per call between a default and
 * an exception.
 */
using System;
using System.Linq;

namespace Cleaner.Infrastructure
{
    public class RunSettings
    {
        private readonly string[] args;

        public RunSettings(string[] args)
        {
            this.args = args;
        }

        public bool HasFlag(string name)
        {
            // A flag must equal the whole argument, so "repair" matches "REPAIR" but not
            // "repair=1".
            return args.Any(a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        public string GetValue(string name, string defaultValue, bool required)
        {
            var prefix = name + "=";
            // The first matching argument wins, so with "steampath=a" and "SteamPath=b" a lookup
            // of "SteamPath" yields "a".
            var arg = args.FirstOrDefault(a => a.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            if (arg != null)
                return arg.Substring(prefix.Length);
            if (required)
                throw new ArgumentException("Missing run setting: " + name);
            return defaultValue;
        }
    }
}
