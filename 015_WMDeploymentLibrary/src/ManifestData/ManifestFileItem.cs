/*
 * Records one file in a deployment manifest, with its relative path, size and checksum serialised
 * as XML elements. It also carries an AlternativeSource that is kept out of the XML.
 */
using System;
using System.Xml.Serialization;

namespace WMDeploymentLibrary.ManifestData {

    [XmlRoot("ManifestFileItem")]

    public class ManifestFileItem {
        string checksum = "";
        string relativePath = "";
        long filesize = 0;
        string alternativeSource = "";

        public ManifestFileItem() { }

        /// <summary>
        /// Copies only the three serialised fields, so AlternativeSource in the copy stays empty.
        /// </summary>
        public ManifestFileItem(ManifestFileItem other) {
            this.checksum = other.checksum;
            this.relativePath = other.relativePath;
            this.filesize = other.filesize;
        }

        [XmlElement("Checksum")]
        public string Checksum { get { return checksum; } set { checksum = value; } }

        [XmlElement("RelativePath")]
        public string RelativePath { get { return relativePath; } set { relativePath = value; } }

        [XmlElement("Filesize")]
        public long Filesize { get { return filesize; } set { filesize = value; } }

        [XmlIgnore]
        public string AlternativeSource {
            get { return alternativeSource; }
            set { alternativeSource = value; }
        }

        /// <summary>
        /// Two items are equal when their size, relative path and checksum all match; the string
        /// comparisons are case-sensitive, and AlternativeSource is ignored.
        /// </summary>
        public override bool Equals(object obj) {
            ManifestFileItem other = obj as ManifestFileItem;
            if (other == null) {
                return false;
            } else {
                return filesize.Equals(other.filesize)
                    && relativePath.Equals(other.relativePath)
                    && checksum.Equals(other.checksum);
            }
        }
    }
}
