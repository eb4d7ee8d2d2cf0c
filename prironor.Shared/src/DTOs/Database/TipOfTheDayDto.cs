using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// The tips of the day, read from the tips XML file under a root element named "TipOfTheDay".
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "TipOfTheDay")]
    public class TipOfTheDayDto : Base.DtoBase
    {
        [XmlElement(ElementName = "Tip")]
        public List<Tip> Tips { get; set; } = new List<Tip>();
    }

    /// <summary>
    /// One tip; IsPro tips are shown only in the professional edition. "{CR}" in the text marks a
    /// line break.
    /// </summary>
    [Serializable]
    public class Tip
    {
        [XmlAttribute(AttributeName = "Id")]
        public int Id { get; set; }

        [XmlAttribute(AttributeName = "IsPro")]
        public bool IsPro { get; set; }

        [XmlText]
        public string TipText { get; set; }
    }
}
