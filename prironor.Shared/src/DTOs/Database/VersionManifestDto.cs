using System;
using System.Xml.Serialization;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    /// <summary>
    /// The XML manifest of one version upgrade step, under a root element named "Manifest": its
    /// description, the script files run in Sequence order and notes shown after the upgrade.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Manifest")]
    public class VersionManifestDto : DtoBase
    {
        [XmlElement(ElementName = "Description")]
        public string Description { get; set; }

        [XmlElement(ElementName = "PostUpgradeNotes")]
        public string PostUpgradeNotes { get; set; }

        [XmlArray(ElementName = "Files")]
        [XmlArrayItem(ElementName = "File", Type = typeof(VersionManifestFile))]
        public VersionManifestFile[] Files { get; set; } = new VersionManifestFile[0];
    }

    /// <summary>
    /// One script file of an upgrade step; Sequence may be fractional, so a step can be put
    /// between two others.
    /// </summary>
    [Serializable]
    public class VersionManifestFile
    {
        [XmlAttribute(AttributeName = "Sequence")]
        public float Sequence { get; set; }

        [XmlAttribute(AttributeName = "Name")]
        public string FileName { get; set; }
    }
}
