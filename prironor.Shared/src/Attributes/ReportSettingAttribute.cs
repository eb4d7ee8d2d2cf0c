/*
 * Property attribute carrying an object name for report settings, stored as passed and read-only.
 */
using System;

namespace prironor.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ReportSettingAttribute : Attribute
    {
        public ReportSettingAttribute(string objectName)
        {
            ObjectName = objectName;
        }

        public string ObjectName { get; }
    }
}
