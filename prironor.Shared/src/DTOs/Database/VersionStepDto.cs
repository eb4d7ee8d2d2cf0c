/*
 * Maps an XML list of upgrade steps for XmlSerializer. Under Root, an UpgradeSteps array holds
 * Version elements, each naming a source and a target major, minor and patch as attributes, plus a
 * ResourcePath element.
 */
using System;
using System.Xml.Serialization;
using prironor.Shared.Base;

namespace prironor.Shared.DTOs.Database
{
    [Serializable]
    [XmlRoot(ElementName = "Root")]
    public class VersionStepDto : DtoBase
    {
        [XmlArray(ElementName = "UpgradeSteps")]
        [XmlArrayItem(ElementName = "Version", Type = typeof(VersionUpgradeStep))]
        public VersionUpgradeStep[] VersionUpgradeSteps { get; set; }
    }

    [Serializable]
    public class VersionUpgradeStep
    {
        /// <summary>
        /// A version attribute absent from the XML leaves its int at 0.
        /// </summary>
        [XmlAttribute(AttributeName = "SourceMajor")]
        public int SourceMajor { get; set; }
        [XmlAttribute(AttributeName = "SourceMinor")]
        public int SourceMinor { get; set; }
        [XmlAttribute(AttributeName = "SourcePatch")]
        public int SourcePatch { get; set; }
        [XmlAttribute(AttributeName = "TargetMajor")]
        public int TargetMajor { get; set; }
        [XmlAttribute(AttributeName = "TargetMinor")]
        public int TargetMinor { get; set; }
        [XmlAttribute(AttributeName = "TargetPatch")]
        public int TargetPatch { get; set; }

        [XmlElement(ElementName = "ResourcePath")]
        public string ResourcePath { get; set; }

        /// <summary>
        /// Built from the target values only, so target 3, 2 and 0 gives "3.2.0"; this property is
        /// not serialized.
        /// </summary>
        [XmlIgnore]
        public string VersionString => $"{TargetMajor}.{TargetMinor}.{TargetPatch}";

    }
}
