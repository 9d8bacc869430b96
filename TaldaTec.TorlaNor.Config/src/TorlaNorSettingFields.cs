/*
 * Declares setting kinds, delegates for loading a value and for getting or setting a last
 * execution time, and ITestableSetting, which pairs a Disabled flag with a condition test.
 */
using System;

namespace TaldaTec.TorlaNor.Config
{
    enum SettingType
    {
        BooleanSetting,
        NumberSetting,
        StringSetting,
        ListSetting
    } 

    internal delegate object LoadStatValue();

    public delegate DateTime GetLastExecutionDateTimeDelegate();
    public delegate void SetLastExecutionDateTimeDelegate(DateTime lastExecutionDateTime);

    public interface ITestableSetting
    {
        bool Disabled { get; set; }
        bool TestCondition(object input);
    }
}
