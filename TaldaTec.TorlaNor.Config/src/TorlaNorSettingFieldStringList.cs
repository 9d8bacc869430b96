using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Represents a list of strings for use in the TorlaNorSettings class.
    /// </summary>
    [Serializable()]
    public class TorlaNorSettingFieldStringList : TorlaNorSettingFieldList<List<string>>
    {
        internal TorlaNorSettingFieldStringList(List<string> initialValue, TorlaNorSettings container, string fieldName) : base(initialValue, container, fieldName) { }

        /// <summary>
        /// Indicates whether input matches the setting criteria (if any).
        /// </summary>
        /// <param name="input">The value to test.</param>
        /// <returns>A Boolean indicating whether input matched the condition.</returns>
        public override Boolean TestCondition(object input)
        {
            // Non-string input fails even when disabled; null throws here before the try block.
            if (input.GetType() != typeof(string))
            {
                return false;
            }

            if (this.Disabled)
                return true;

            List<string> value;

            try
            {
                value = this.EffectiveValue;
                String val = Convert.ToString(input);

                // An empty input never matches, not even a lone "*" entry.
                if (String.IsNullOrEmpty(val))
                    return false;

                return value.Exists(delegate(String s)
                {
                    if (String.IsNullOrEmpty(s))
                        return false;

                    // Only "*" switches an entry to pattern matching; an entry with "?" but no "*"
                    // is compared literally.
                    if (s.IndexOf("*") >= 0)
                    {
                        // The regex is rebuilt for every entry on every call.
                        Regex re = new Regex(WildcardToRegex(s), RegexOptions.IgnoreCase);
                        return re.IsMatch(val);
                    }
                    else
                    {
                        return s.Equals(val, StringComparison.OrdinalIgnoreCase);
                    }
                });
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Escapes the pattern, then restores wildcards and anchors both ends, so "*.example.com"
        /// becomes "^.*\.example\.com$" and must match the whole input.
        /// </summary>
        private string WildcardToRegex(string pattern)
        {
            return "^" + Regex.Escape(pattern).
            Replace("\\*", ".*").
            Replace("\\?", ".") + "$";
        }
    }
}
