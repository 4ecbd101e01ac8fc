/*
 * Carries one file upload request or response between caller and service. It holds the file's own
 * details, its team, player and category tags, the users it is shared with, a nested list of grid
 * rows, and a Status and Message pair for the outcome. Each DataMember Name repeats its member's
 * name exactly, casing included, so the wire names match the C# names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
    public class FileUpload
    {
        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }
        [DataMember(Name = "clientCode")]
        public string clientCode { get; set; }
        /// <summary>
        /// This is a public field rather than a property, so it starts as null until something
        /// assigns it. Its rows are VideoUpload objects, not FileUpload.
        /// </summary>
        [DataMember(Name = "lstFileGridDetails")]
        public List<VideoUpload> lstFileGridDetails;
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        /// <summary>
        /// The date is kept as a string, so its format is whatever the sender writes; nothing here
        /// parses or checks it.
        /// </summary>
        [DataMember(Name = "fileDate")]
        public string fileDate { get; set; }
        [DataMember(Name = "fileName")]
        public string fileName { get; set; }
        [DataMember(Name = "filePath")]
        public string filePath { get; set; }
        [DataMember(Name = "fileType")]
        public string fileType { get; set; }
        [DataMember(Name = "keyWords")]
        public string keyWords { get; set; }
        [DataMember(Name = "Status")]
        public bool Status { get; set; }      
        [DataMember(Name = "Message")]
        public string Message { get; set; }
        [DataMember(Name = "teamCode")]
        public string teamCode { get; set; }
        [DataMember(Name = "teamName")]
        public string teamName { get; set; }
        [DataMember(Name = "playerCode")]
        public string playerCode { get; set; }
        [DataMember(Name = "playerName")]
        public string playerName { get; set; }
        [DataMember(Name = "categoryCode")]
        public string categoryCode { get; set; }
        [DataMember(Name = "subcategoryCode")]
        public string subcategoryCode { get; set; }
        [DataMember(Name = "sharedUserCode")]
        public string sharedUserCode { get; set; }
        [DataMember(Name = "sharedUserType")]
        public string sharedUserType { get; set; }
        [DataMember(Name= "sharedUserName")]
        public string sharedUserName { get; set; }
        [DataMember(Name = "sharedUser")]
        public string sharedUser { get; set; }
        /// <summary>
        /// Unlike the single-string sharedUser fields above, this holds many IDs as an array.
        /// </summary>
        [DataMember(Name = "sharedUserID")]
        public string[] sharedUserID { get; set; }
        [DataMember(Name = "fileCode")]
        public string fileCode { get; set; }
        [DataMember(Name = "folderType")]
        public string folderType { get; set; }
    }
}
