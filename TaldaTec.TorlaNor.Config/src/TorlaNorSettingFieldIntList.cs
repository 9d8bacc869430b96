using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// Represents a list of integers for use in the TorlaNorSettings object.
    /// </summary>
    [Serializable()]
    public class TorlaNorSettingFieldIntList : TorlaNorSettingFieldList<List<int>>
    {
        internal TorlaNorSettingFieldIntList(List<int> initialValue, TorlaNorSettings container, string fieldName) : base(initialValue, container, fieldName) { }

        /// <summary>
        /// Indicates whether input matches the setting criteria (if any).
        /// </summary>
        /// <param name="input">The value to test.</param>
        /// <returns>A Boolean indicating whether input matched the condition.</returns>
        public override Boolean TestCondition(object input)
        {
            // The type check runs before the disabled check, so a non-int input fails even when
            // the field is disabled; a null input throws here, outside the try block.
            if (input.GetType() != typeof(int))
            {
                return false;
            }

            if (this.Disabled)
                return true;

            try
            {
                List<int> value = this.EffectiveValue;
                int testVal = Convert.ToInt32(input);

                // Membership is exact; an empty list matches nothing, so only a disabled field
                // passes every int.
                if (value.Contains(testVal))
                    return true;

                return false;
            }
            catch (Exception)
            {
            }

            // Reached only when reading or converting throws, which counts as a failed match.
            return false;
        }
    }
}
