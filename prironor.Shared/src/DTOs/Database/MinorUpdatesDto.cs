using System;
using System.Xml.Serialization;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// The XML list of build changes (scripts, default data, functions, procedures and views) run
    /// on a database of the current version, under a root element named "MinorUpdates".
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "MinorUpdates")]
    public class MinorUpdatesDto : DtoBase
    {
        [XmlElement(ElementName = "Scripts")]
        public SchemaObject Scripts { get; set; }
        [XmlElement(ElementName = "DefaultData")]
        public SchemaObject DefaultData { get; set; }
        [XmlElement(ElementName = "Functions")]
        public SchemaObject Functions { get; set; }
        [XmlElement(ElementName = "StoredProcedures")]
        public SchemaObject StoredProcedures { get; set; }
        [XmlElement(ElementName = "Views")]
        public SchemaObject Views { get; set; }
    }
}
