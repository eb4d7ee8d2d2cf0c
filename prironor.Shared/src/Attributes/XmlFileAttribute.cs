/*
 * Attribute holding a file name; with no AttributeUsage it fits any target.
 */
using System;

namespace prironor.Shared.Attributes
{
    public class XmlFileAttribute : Attribute
    {
        public XmlFileAttribute(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; set; }
    }
}
