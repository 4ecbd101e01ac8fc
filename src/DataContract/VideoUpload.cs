/*
 * Defines a record that a data contract serializer reads and writes, each member under the name
 * given in its DataMember attribute. One class carries flat string fields, a Status flag with a
 * Message, and lists whose items are this same class, so one instance can hold nested collections
 * of itself. The class has no logic of its own; values enter and leave only through property and
 * field access and serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Data contracts are opt-in, so a new member reaches the serialized form only if it also gets
    /// a DataMember attribute.
    /// </summary>
    [DataContract]
    public class VideoUpload
    {
        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }

        [DataMember(Name = "clientCode")]
        public string clientCode { get; set; }

        [DataMember(Name = "moduleCode")]
        public string moduleCode { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "videoDate")]
        public string videoDate { get; set; }

        [DataMember(Name = "videoFile")]
        public string videoFile { get; set; }

        [DataMember(Name = "roleCode")]
        public string roleCode { get; set; }

        [DataMember(Name = "videoFilePath")]
        public string videoFilePath { get; set; }

        [DataMember(Name = "keyWords")]
        public string keyWords { get; set; }

        [DataMember(Name = "comments")]
        public string comments { get; set; }

        /// <summary>
        /// Left unset, Status stays false, the bool default, so a reader cannot tell a failure from
        /// a value never assigned.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "Module")]
        public string Module { get; set; }

        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }

        [DataMember(Name = "GameCode")]
        public string GameCode { get; set; }

        /// <summary>
        /// Data contract names are case-sensitive, so "GameCode" and "gameCode" are two separate
        /// members, as are the TeamCode, teamName, PlayerCode and CategoryCode pairs; a value set
        /// on one is not seen through the other.
        /// </summary>
        [DataMember(Name = "gameCode")]
        public string gameCode { get; set; }

        [DataMember(Name = "GameDesc")]
        public string GameDesc { get; set; }

        [DataMember(Name = "TeamCode")]
        public string TeamCode { get; set; }

        [DataMember(Name = "teamCode")]
        public string teamCode { get; set; }

        [DataMember(Name = "teamName")]
        public string teamName { get; set; }

        [DataMember(Name = "TeamName")]
        public string TeamName { get; set; }

        [DataMember(Name = "PlayerCode")]
        public string PlayerCode { get; set; }

        [DataMember(Name = "playerCode")]
        public string playerCode { get; set; }

        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }

        [DataMember(Name = "CategoryCode")]
        public string CategoryCode { get; set; }

        [DataMember(Name = "categoryCode")]
        public string categoryCode { get; set; }

        [DataMember(Name = "CategoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "sharedUserCode")]
        public string sharedUserCode { get; set; }

        [DataMember(Name = "sharedUserType")]
        public string sharedUserType { get; set; }

        [DataMember(Name = "sharedUserName")]
        public string sharedUserName { get; set; }

        [DataMember(Name = "sharedUser")]
        public string sharedUser { get; set; }

        /// <summary>
        /// An array, unlike the single string sharedUser, so several IDs travel in this one member.
        /// </summary>
        [DataMember(Name = "sharedUserID")]
        public string[] sharedUserID { get; set; }

        [DataMember(Name = "videoCode")]
        public string videoCode { get; set; }

        /// <summary>
        /// These lists are public fields rather than properties, which DataMember also serializes.
        /// Each item is a full VideoUpload carrying every member again, so nesting can go to any
        /// depth.
        /// </summary>
        [DataMember(Name = "lstVideoUploadGame")]
        public List<VideoUpload> lstVideoUploadGame;

        [DataMember(Name = "lstVideoUploadTeam")]
        public List<VideoUpload> lstVideoUploadTeam;

        [DataMember(Name = "lstVideoUploadPlayer")]
        public List<VideoUpload> lstVideoUploadPlayer;

        [DataMember(Name = "lstVideoUploadModule")]
        public List<VideoUpload> lstVideoUploadModule;

        [DataMember(Name = "lstVideoUploadCategory")]
        public List<VideoUpload> lstVideoUploadCategory;

        [DataMember(Name = "lstVideoUploadUserType")]
        public List<VideoUpload> lstVideoUploadUserType;

        [DataMember(Name = "lstVideoUploadUser")]
        public List<VideoUpload> lstVideoUploadUser;

        [DataMember(Name = "lstVideoUploadDetails")]
        public List<VideoUpload> lstVideoUploadDetails;

        [DataMember(Name = "lstVideoGridDetails")]
        public List<VideoUpload> lstVideoGridDetails;

        /// <summary>
        /// Unlike the lists above, these two hold FileUploadCategory items instead of VideoUpload.
        /// </summary>
        [DataMember(Name = "lstVideoCategories")]
        public List<FileUploadCategory> lstVideoCategories;

        [DataMember(Name = "lstVideoSubCategories")]
        public List<FileUploadCategory> lstVideoSubCategories;

        /// <summary>
        /// The last list holds FileUploadFolderDetails items, the only member here of that type.
        /// </summary>
        [DataMember(Name = "lstFilderandFiles")]
        public List<FileUploadFolderDetails> lstFilderandFiles;

    }

   
}
