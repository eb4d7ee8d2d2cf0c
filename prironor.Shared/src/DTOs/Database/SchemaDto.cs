/*
 * Maps an XML schema manifest onto objects for XmlSerializer. The Schema root has five groups,
 * each with a resource path, a reload-all flag and a Files list of File elements. The Defaults
 * property is read from the DefaultData element.
 */
using System;
using System.Xml.Serialization;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{

    [Serializable]
    [XmlRoot(ElementName = "Schema")]
    public class SchemaDto : DtoBase
    {
        [XmlElement(ElementName = "Tables")]
        public SchemaObject Tables { get; set; }
        [XmlElement(ElementName = "Functions")]
        public SchemaObject Functions { get; set; }
        [XmlElement(ElementName = "StoredProcedures")]
        public SchemaObject StoredProcedures { get; set; }
        [XmlElement(ElementName = "DefaultData")]
        public SchemaObject Defaults { get; set; }
        [XmlElement(ElementName = "Views")]
        public SchemaObject Views { get; set; }
    }

    [Serializable]
    public class SchemaObject
    {
        [XmlElement(ElementName = "ResourcePath")]
        public string ResourcePath { get; set; }

        [XmlElement(ElementName = "ReloadAll")]
        public bool ReloadAll { get; set; }

        [XmlArray(ElementName = "Files")]
        [XmlArrayItem(ElementName = "File", Type = typeof(SchemaFile))]
        public SchemaFile[] Files { get; set; }
    }

    [Serializable]
    public class SchemaFile
    {
        [XmlAttribute(AttributeName = "Dir")]
        public string Dir { get; set; }
 
        /// <summary>
        /// The XML attribute is Name, which maps onto the FileName property.
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string FileName { get; set; }

        [XmlAttribute(AttributeName = "Reload")]
        public bool Reload { get; set; }

        /// <summary>
        /// Computed and not serialized: Dir "Tables" with Name "Person.sql" gives
        /// "Tables.Person.sql", and a null or empty Dir gives the file name alone.
        /// </summary>
        [XmlIgnore]
        public string ResourcePath => !string.IsNullOrEmpty(Dir) ? $"{Dir}.{FileName}" : FileName;
    }
}
