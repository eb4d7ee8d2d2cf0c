/*
 * XML holder for the last login, with profile, user and date all kept as strings. LastLocation is
 * stored under the element "LastProfileName".
 */
using System;
using System.Xml.Serialization;

namespace prironor.Shared.DTOs.Login
{
    [Serializable()]
    public class LastDbDto
    {

        [XmlElement(ElementName = "LastProfileName")]
        public string LastLocation { get; set; }

        [XmlElement(ElementName = "LastUser")]
        public string LastUser { get; set; }

        [XmlElement(ElementName = "LastLoginDate")]
        public string LastLoginDate { get; set; }
    }

}
