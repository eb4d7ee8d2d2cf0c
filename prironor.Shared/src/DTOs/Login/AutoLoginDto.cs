/*
 * Plain XML-serializable holder for auto-login settings; each property maps to an XML element of
 * the same name, with no validation or change tracking.
 */
using System;
using System.Xml.Serialization;

namespace prironor.Shared.DTOs.Login
{
    [Serializable()]
    public class AutoLoginDto
    {
        [XmlElement(ElementName = "AutoUser")]
        public string AutoUser { get; set; }

        [XmlElement(ElementName = "AutoPassword")]
        public string AutoPassword { get; set; }

        [XmlElement(ElementName = "AutoProfileName")]
        public string AutoProfileName { get; set; }
    }

}
