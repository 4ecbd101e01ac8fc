/*
 * Describes one entry of a folder listing by name, code, type, path and file type. isFolder
 * separates folder entries from file entries, since both share this one shape.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
   public class FileUploadFolderDetails
    {
        [DataMember(Name = "folderFileName")]
        public string folderFileName { get; set; }
        [DataMember(Name = "folderFileCode")]
        public string folderFileCode { get; set; }
        [DataMember(Name = "folderType")]
        public string folderType { get; set; }
        [DataMember(Name = "filePath")]
        public string filePath { get; set; }
        [DataMember(Name = "fileType")]
        public string fileType { get; set; }
        [DataMember(Name = "isFolder")]
        public bool isFolder { get; set; }

    }
}
