using System;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Represents an IP Range string for use in the TorlaNorSettings class.
    /// </summary>
    [Serializable()]
    public class TorlaNorSettingFieldIPRange : TorlaNorSettingField<TorlaNorIPRange>, ITestableSetting
    {
        /// <summary>
        /// Backs the new Disabled below, which hides the base member; code holding this object as
        /// its base type reads the base flag, not this one.
        /// </summary>
        private Boolean m_disabled;

        internal TorlaNorSettingFieldIPRange(TorlaNorIPRange initialValue, TorlaNorSettings container, string fieldName)
            : base(initialValue, container, fieldName) { }

        /// <summary>
        /// Sets the value of the setting to disabled if set to True, and returns the disabled state if omitted.
        /// </summary>
        public new Boolean Disabled
        {
            get { return this.m_disabled; }
            set { this.m_disabled = value; }
        }

        /// <summary>
        /// Tests to see if the IP address in the input is within the range specified by the setting object.  
        /// </summary>
        /// <param name="input">A string containing an IP Address.</param>
        /// <returns>A value indicating whether the input string contained a valid IP address and whether the IP address was within in the range specified by the setting.  If the setting is disabled, then true will always be returned.</returns>
        public bool TestCondition(object input)
        {
            // Non-string input fails even when disabled; null throws here.
            if (input.GetType() != typeof(string))
            {
                return false;
            }

            if (Disabled)
                return true;

            // Unlike the list fields, no try block surrounds this call, so anything IsInRange
            // throws reaches the caller.
            return this.EffectiveValue.IsInRange((string)input);
        }
    }
}
