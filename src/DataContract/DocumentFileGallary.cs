/*
 * Defines the message shapes for a document gallery. DocumentFileGallary carries a document's
 * metadata, the filters used to look documents up (module, game, team, player, category, date
 * range, shared user) and a status and message, and it nests lists of its own type so one object
 * can hold grouped results. DocumentFileGallaryLoadDetails is a smaller record of document code,
 * file name, video file and keywords that likewise nests a list of itself. Every serialized member
 * sets an explicit Name, so the wire keys are fixed by those strings rather than by the C# names.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// One class serves as filter, single record and container of results; it enforces nothing
    /// about which members must be filled.
    /// </summary>
    [DataContract]
    public class DocumentFileGallary
    {
        string clientCode_m;
        string Userreferencecode_m;
        string Usercode_m;
        string moduleCode_m;
        string Createdby_m;
        /// <summary>
        /// Dates, fromDate, toDate and Count are all held as strings, so no format or range is
        /// checked here.
        /// </summary>
        string DocumentFileDate_m;
        string documentFile_m;
        string keyWords_m;
        string comments_m;
        /// <summary>
        /// Status_m is the only bool field; it is false on a new instance and after deserializing
        /// data that omits Status.
        /// </summary>
        bool Status_m;
        string Message_m;
        string Module_m;
        string ModuleName_m;
        /// <summary>
        /// GameCode_m and gameCode_m are separate fields, and the same capitalised and lowercase
        /// pairing repeats for team, player and category codes.
        /// </summary>
        string GameCode_m;
        string gameCode_m;
        string GameDesc_m;
        string TeamCode_m;
        string teamCode_m;
        string TeamName_m;
        string PlayerCode_m;
        string playerCode_m;
        string PlayerName_m;
        string CategoryCode_m;
        string categoryCode_m;
        string CategoryName_m;
        string sharedUserType_m;
        string sharedUser_m;
        string documentFileCode_m;
        string documentFileName_m;
        string fromDate_m;
        string toDate_m;
        string Count_m;

        [DataMember(Name = "clientCode")]
        public string clientCode
        {
            get { return clientCode_m; }
            set { clientCode_m = value; }
        }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get { return Userreferencecode_m; }
            set { Userreferencecode_m = value; }
        }

        [DataMember(Name = "Usercode")]
        public string Usercode
        {
            get { return Usercode_m; }
            set { Usercode_m = value; }
        }

        [DataMember(Name = "moduleCode")]
        public string moduleCode
        {
            get { return moduleCode_m; }
            set { moduleCode_m = value; }
        }

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return Createdby_m; }
            set { Createdby_m = value; }
        }

        [DataMember(Name = "DocumentFileDate")]
        public string DocumentFileDate
        {
            get { return DocumentFileDate_m; }
            set { DocumentFileDate_m = value; }
        }

        [DataMember(Name = "documentFile")]
        public string documentFile
        {
            get { return documentFile_m; }
            set { documentFile_m = value; }
        }

        [DataMember(Name = "keyWords")]
        public string keyWords
        {
            get { return keyWords_m; }
            set { keyWords_m = value; }
        }

        [DataMember(Name = "comments")]
        public string comments
        {
            get { return comments_m; }
            set { comments_m = value; }
        }

        /// <summary>
        /// Status is the only non-string member; as a bool it is always written as true or false,
        /// never null.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return Status_m; }
            set { Status_m = value; }
        }

        [DataMember(Name = "Message")]
        public string Message
        {
            get { return Message_m; }
            set { Message_m = value; }
        }

        [DataMember(Name = "Module")]
        public string Module
        {
            get { return Module_m; }
            set { Module_m = value; }
        }

        [DataMember(Name = "ModuleName")]
        public string ModuleName
        {
            get { return ModuleName_m; }
            set { ModuleName_m = value; }
        }

        /// <summary>
        /// GameCode and gameCode are distinct members mapped to distinct keys; data contract names
        /// are case-sensitive, so a payload fills only the one whose case it matches and the other
        /// stays null. The same holds for TeamCode and teamCode, PlayerCode and playerCode, and
        /// CategoryCode and categoryCode.
        /// </summary>
        [DataMember(Name = "GameCode")]
        public string GameCode
        {
            get { return GameCode_m; }
            set { GameCode_m = value; }
        }

        [DataMember(Name = "gameCode")]
        public string gameCode
        {
            get { return gameCode_m; }
            set { gameCode_m = value; }
        }

        [DataMember(Name = "GameDesc")]
        public string GameDesc
        {
            get { return GameDesc_m; }
            set { GameDesc_m = value; }
        }

        [DataMember(Name = "TeamCode")]
        public string TeamCode
        {
            get { return TeamCode_m; }
            set { TeamCode_m = value; }
        }

        [DataMember(Name = "teamCode")]
        public string teamCode
        {
            get { return teamCode_m; }
            set { teamCode_m = value; }
        }

        [DataMember(Name = "TeamName")]
        public string TeamName
        {
            get { return TeamName_m; }
            set { TeamName_m = value; }
        }

        [DataMember(Name = "PlayerCode")]
        public string PlayerCode
        {
            get { return PlayerCode_m; }
            set { PlayerCode_m = value; }
        }

        [DataMember(Name = "playerCode")]
        public string playerCode
        {
            get { return playerCode_m; }
            set { playerCode_m = value; }
        }

        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return PlayerName_m; }
            set { PlayerName_m = value; }
        }

        [DataMember(Name = "CategoryCode")]
        public string CategoryCode
        {
            get { return CategoryCode_m; }
            set { CategoryCode_m = value; }
        }

        [DataMember(Name = "categoryCode")]
        public string categoryCode
        {
            get { return categoryCode_m; }
            set { categoryCode_m = value; }
        }

        [DataMember(Name = "CategoryName")]
        public string CategoryName
        {
            get { return CategoryName_m; }
            set { CategoryName_m = value; }
        }

        [DataMember(Name = "sharedUserType")]
        public string sharedUserType
        {
            get { return sharedUserType_m; }
            set { sharedUserType_m = value; }
        }

        [DataMember(Name = "sharedUser")]
        public string sharedUser
        {
            get { return sharedUser_m; }
            set { sharedUser_m = value; }
        }

        [DataMember(Name = "documentFileCode")]
        public string documentFileCode
        {
            get { return documentFileCode_m; }
            set { documentFileCode_m = value; }
        }

        [DataMember(Name = "documentFileName")]
        public string documentFileName
        {
            get { return documentFileName_m; }
            set { documentFileName_m = value; }
        }

        /// <summary>
        /// fromDate and toDate are free-form strings; the type does not check that either parses as
        /// a date or that fromDate comes before toDate.
        /// </summary>
        [DataMember(Name = "fromDate")]
        public string fromDate
        {
            get { return fromDate_m; }
            set { fromDate_m = value; }
        }

        [DataMember(Name = "toDate")]
        public string toDate
        {
            get { return toDate_m; }
            set { toDate_m = value; }
        }

        /// <summary>
        /// Count is text rather than an integer, so it serializes as a JSON string, for example
        /// "12" rather than 12.
        /// </summary>
        [DataMember(Name = "Count")]
        public string Count
        {
            get { return Count_m; }
            set { Count_m = value; }
        }

        /// <summary>
        /// The nested lists are public fields, not properties, which data contract serialization
        /// handles the same way. Each holds DocumentFileGallary items, so results can nest
        /// recursively, and a list left unassigned is written as null rather than as an empty
        /// array.
        /// </summary>
        [DataMember(Name = "lstDocumentFileDetails")]
        public List<DocumentFileGallary> lstDocumentFileDetails;

        [DataMember(Name = "lstDocumentFileGallaryTeam")]
        public List<DocumentFileGallary> lstDocumentFileGallaryTeam;

        [DataMember(Name = "lstDocumentFileGallaryPlayer")]
        public List<DocumentFileGallary> lstDocumentFileGallaryPlayer;

        [DataMember(Name = "lstDocumentFileGallaryModule")]
        public List<DocumentFileGallary> lstDocumentFileGallaryModule;

        [DataMember(Name = "lstDocumentFileGallaryCategory")]
        public List<DocumentFileGallary> lstDocumentFileGallaryCategory;

        /// <summary>
        /// lstDocumentFileDetails and lstDocumentFileGallaryDetails are separate lists with
        /// separate keys; filling one leaves the other untouched.
        /// </summary>
        [DataMember(Name = "lstDocumentFileGallaryDetails")]
        public List<DocumentFileGallary> lstDocumentFileGallaryDetails;

        /// <summary>
        /// Only this list uses another type, DocumentSharedDetails, whose entries each carry a
        /// SharedUserName and SharedUserId pair.
        /// </summary>
        [DataMember(Name = "lstDocumentSharedList")]
        public List<DocumentSharedDetails> lstDocumentSharedList;
    }

    /// <summary>
    /// Lighter record holding code, file name, video file and keywords, plus a nested list of the
    /// same type.
    /// </summary>
    [DataContract]
    public class DocumentFileGallaryLoadDetails
    {
        string documentCode_m;
        string documentFileName_m;
        string videoFile_m;
        string keyWords_m;

        [DataMember(Name = "documentCode")]
        public string documentCode
        {
            get { return documentCode_m; }
            set { documentCode_m = value; }
        }

        [DataMember(Name = "documentFileName")]
        public string documentFileName
        {
            get { return documentFileName_m; }
            set { documentFileName_m = value; }
        }

        [DataMember(Name = "videoFile")]
        public string videoFile
        {
            get { return videoFile_m; }
            set { videoFile_m = value; }
        }

        [DataMember(Name = "keyWords")]
        public string keyWords
        {
            get { return keyWords_m; }
            set { keyWords_m = value; }
        }

        /// <summary>
        /// The C# field is documentGallaryLoadDetails but the wire key is lstVideoDetails; clients
        /// must use the key, and renaming the field does not change it.
        /// </summary>
        [DataMember(Name = "lstVideoDetails")]
        public List<DocumentFileGallaryLoadDetails> documentGallaryLoadDetails;
    }
}
