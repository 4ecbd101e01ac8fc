/*
 * Declares the serializable shapes for video gallery records, listings and file details.
 * VideoGallary is the broad type: it holds six lists of its own type alongside filter and record
 * fields plus Status and Message, so one object can carry a result flag, a message and several
 * listings at once. VideoGallaryLoadDetails is a slimmer row whose wire names match the
 * corresponding VideoGallary members. VideoGallaryAmazon and DocumentGallaryAmazon hold file and
 * folder names that start as empty strings, and VideoGallaryAmazonInputs gathers team, player,
 * category, type, user and client values. None of the members do more than store a value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class VideoGallary
    {
        /// <summary>
        /// Each of the six lists holds further VideoGallary objects and is null until assigned.
        /// Every row in a listing has the same full set of members, so it also carries its own
        /// lists, Status and Message, which are serialized with their null or default values when
        /// left unset.
        /// </summary>
        [DataMember(Name = "lstVideoDetails")]
        public List<VideoGallary> lstVideoDetails;


        [DataMember(Name = "lstVideoGallaryTeam")]
        public List<VideoGallary> lstVideoGallaryTeam;

        [DataMember(Name = "lstVideoGallaryPlayer")]
        public List<VideoGallary> lstVideoGallaryPlayer;

        
        [DataMember(Name = "lstVideoGallaryModule")]
        public List<VideoGallary> lstVideoGallaryModule;
        [DataMember(Name = "lstVideoGallaryCategory")]
        public List<VideoGallary> lstVideoGallaryCategory;

        [DataMember(Name = "lstVideoGallaryDetails")]
        public List<VideoGallary> lstVideoGallaryDetails;


        private string _clientCode;
        [DataMember(Name = "clientCode")]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        private string _Userreferencecode;
        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }


        private string _Usercode;
        [DataMember(Name = "Usercode")]
        public string Usercode
        {
            get { return _Usercode; }
            set { _Usercode = value; }
        }

        private string _moduleCode;
        [DataMember(Name = "moduleCode")]
        public string moduleCode
        {
            get { return _moduleCode; }
            set { _moduleCode = value; }
        }

        private string _Createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }

        private string _videoDate;
        [DataMember(Name = "videoDate")]
        public string videoDate
        {
            get { return _videoDate; }
            set { _videoDate = value; }
        }

        private string _videoFile;
        [DataMember(Name = "videoFile")]
        public string videoFile
        {
            get { return _videoFile; }
            set { _videoFile = value; }
        }

        private string _keyWords;
        [DataMember(Name = "keyWords")]
        public string keyWords
        {
            get { return _keyWords; }
            set { _keyWords = value; }
        }

        private string _comments;
        [DataMember(Name = "comments")]
        public string comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Status is a bool and Message a string here, matching the envelope members of
        /// TestPosture_DC in the same namespace.
        /// </summary>
        private bool _Status;
        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }


        private string _Message;
        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        private string _Module;
        [DataMember(Name = "Module")]
        public string Module
        {
            get { return _Module; }
            set { _Module = value; }
        }

        private string _ModuleName;
        [DataMember(Name = "ModuleName")]
        public string ModuleName
        {
            get { return _ModuleName; }
            set { _ModuleName = value; }
        }

        /// <summary>
        /// GameCode and gameCode are two separate properties, each with its own backing field and a
        /// wire name differing only by case. The wire names are case sensitive, so the two are
        /// written and read independently, and setting one leaves the other untouched.
        /// TeamCode/teamCode, PlayerCode/playerCode and CategoryCode/categoryCode follow the same
        /// pattern.
        /// </summary>
        private string _GameCode;
        [DataMember(Name = "GameCode")]
        public string GameCode
        {
            get { return _GameCode; }
            set { _GameCode = value; }
        }



        private string _gameCode;
        [DataMember(Name = "gameCode")]
        public string gameCode
        {
            get { return _gameCode; }
            set { _gameCode = value; }
        }


        private string _GameDesc;
        [DataMember(Name = "GameDesc")]
        public string GameDesc
        {
            get { return _GameDesc; }
            set { _GameDesc = value; }
        }

        private string _TeamCode;
        [DataMember(Name = "TeamCode")]
        public string TeamCode
        {
            get { return _TeamCode; }
            set { _TeamCode = value; }
        }

        private string _teamCode;
        [DataMember(Name = "teamCode")]
        public string teamCode
        {
            get { return _teamCode; }
            set { _teamCode = value; }
        }

        private string _TeamName;
        [DataMember(Name = "TeamName")]
        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; }
        }

        private string _PlayerCode;
        [DataMember(Name = "PlayerCode")]
        public string PlayerCode
        {
            get { return _PlayerCode; }
            set { _PlayerCode = value; }
        }

        private string _playerCode;
        [DataMember(Name = "playerCode")]
        public string playerCode
        {
            get { return _playerCode; }
            set { _playerCode = value; }
        }

        private string _PlayerName;
        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }

        private string _CategoryCode;
        [DataMember(Name = "CategoryCode")]
        public string CategoryCode
        {
            get { return _CategoryCode; }
            set { _CategoryCode = value; }
        }

        private string _categoryCode;
        [DataMember(Name = "categoryCode")]
        public string categoryCode
        {
            get { return _categoryCode; }
            set { _categoryCode = value; }
        }

        private string _CategoryName;
        [DataMember(Name = "CategoryName")]
        public string CategoryName
        {
            get { return _CategoryName; }
            set { _CategoryName = value; }
        }

        private string _sharedUserType;
        [DataMember(Name = "sharedUserType")]
        public string sharedUserType
        {
            get { return _sharedUserType; }
            set { _sharedUserType = value; }
        }

        private string _sharedUser;
        [DataMember(Name = "sharedUser")]
        public string sharedUser
        {
            get { return _sharedUser; }
            set { _sharedUser = value; }
        }

        /// <summary>
        /// The property is named videoCode in C# but is serialized as "videoID", so anything
        /// matching payload keys must use videoID. VideoGallaryLoadDetails uses the same mapping.
        /// </summary>
        private string _videoCode;
        [DataMember(Name = "videoID")]
        public string videoCode
        {
            get { return _videoCode; }
            set { _videoCode = value; }
        }

        private string _videoName;
        [DataMember(Name = "videoName")]
        public string videoName
        {
            get { return _videoName; }
            set { _videoName = value; }
        }

        /// <summary>
        /// fromDate and toDate are plain strings, so neither their format nor their order relative
        /// to each other is checked here.
        /// </summary>
        private string _fromDate;
        [DataMember(Name = "fromDate")]
        public string fromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }





        private string _toDate;
        [DataMember(Name = "toDate")]
        public string toDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }

        /// <summary>
        /// Count is a string, not a number, so in JSON it is written in quotes, and any arithmetic
        /// on it needs a parse by the reader.
        /// </summary>
        private string _Count;
        [DataMember(Name = "Count")]
        public string Count
        {
            get { return _Count; }
            set { _Count = value; }
        }



    }

  

    [DataContract]
    public class VideoGallaryLoadDetails
    {
        /// <summary>
        /// The list field is named videoGallaryLoadDetails in C# but is serialized as
        /// "lstVideoDetails", the same wire name VideoGallary uses. The four scalar members also
        /// reuse VideoGallary's wire names, so these keys map onto both types.
        /// </summary>
        [DataMember(Name = "lstVideoDetails")]
        public List<VideoGallaryLoadDetails> videoGallaryLoadDetails;


        private string _videoCode;
        [DataMember(Name = "videoID")]
        public string videoCode
        {
            get { return _videoCode; }
            set { _videoCode = value; }
        }

        private string _videoName;
        [DataMember(Name = "videoName")]
        public string videoName
        {
            get { return _videoName; }
            set { _videoName = value; }
        }

        private string _videoFile;
        [DataMember(Name = "videoFile")]
        public string videoFile
        {
            get { return _videoFile; }
            set { _videoFile = value; }
        }

        private string _keyWords;
        [DataMember(Name = "keyWords")]
        public string keyWords
        {
            get { return _keyWords; }
            set { _keyWords = value; }
        }

        
    }

    [DataContract]
    public class VideoGallaryAmazon
    {

        /// <summary>
        /// The fields start as empty strings, so a newly constructed instance serializes "" rather
        /// than null for any field left unset. DataContractSerializer creates objects without
        /// running field initializers, so under it a member missing from incoming data stays null
        /// instead.
        /// </summary>
        [DataMember(Name = "videoName")]
        public string videoName = "";


        [DataMember(Name = "videoFolderName")]
        public string videoFolderName = "";

        [DataMember(Name = "videoFile")]
        public string videoFile = "";

        [DataMember(Name = "videoFileName")]
        public string videoFileName = "";

        
    }

    /// <summary>
    /// Unlike its neighbours, this class has no [DataContract] attribute. Each DataMember name here
    /// equals its field name, so the wire names come out the same either way. documentName and
    /// documentsName differ by one letter and are separate fields.
    /// </summary>
    public class DocumentGallaryAmazon
    {

        [DataMember(Name = "documentName")]
        public string documentName = "";


        [DataMember(Name = "documentsName")]
        public string documentsName = "";

        [DataMember(Name = "documentsType")]
        public string documentsType = "";

        [DataMember(Name = "folderName")]
        public string folderName = "";


    }

    /// <summary>
    /// This class uses private backing fields behind properties like VideoGallary, not initialized
    /// public fields like VideoGallaryAmazon, so its string members stay null until set.
    /// </summary>
    [DataContract]
    public class VideoGallaryAmazonInputs
    {
        private string _TeamName;
        [DataMember(Name = "TeamName")]
        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; }
        }

        private string _PlayerName;
        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }

        private string _Category;
        [DataMember(Name = "Category")]
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        private string _Type;
        [DataMember(Name = "Type")]
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private string _UserCode;
        [DataMember(Name = "UserCode")]
        public string UserCode
        {
            get { return _UserCode; }
            set { _UserCode = value; }
        }

        private string _ClientCode;
        [DataMember(Name = "ClientCode")]
        public string ClientCode
        {
            get { return _ClientCode; }
            set { _ClientCode = value; }
        }
    }

    
}
