/*
 * Defines serializable shapes for video listings, play details, like counts and comments.
 * VideoPlay is one flat type used for every role: its six list fields hold further VideoPlay
 * instances, so a single object can carry a video, its related videos and its comments, with each
 * element filling only the properties its role needs. VideoDetails repeats a subset of the video
 * fields and has a nested list of its own type. Every value, counts included, is a string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract ]

    public class VideoPlay
    {
       /// <summary>
       /// These six lists are public fields rather than properties; DataMember works on fields too,
       /// and each list stays null until assigned. Because the elements are the same type, an
       /// instance placed inside its own lists forms a cycle, which a data-contract serializer
       /// rejects unless reference preservation is enabled.
       /// </summary>
       [DataMember(Name="lstVideoDetails")]
       public  List< VideoPlay> lstVideoDetails;
       [DataMember(Name = "videoPlayDetails")]
       public List<VideoPlay> videoPlayDetails;
       [DataMember(Name = "lstTotalLikes")]
       public List<VideoPlay> lstTotalLikes;
       [DataMember(Name = "lstTotalUnLikes")]
       public List<VideoPlay> lstTotalUnLikes;
       [DataMember(Name = "lstCommentsDetails")]
       public List<VideoPlay> lstCommentsDetails;
       [DataMember(Name = "lstRelatedVideos")]
       public List<VideoPlay> lstRelatedVideos;
       private string _Userreferencecode;
       [DataMember(Name="Userreferencecode")]
       public string Userreferencecode
       {
           get { return this._Userreferencecode; }
           set { this._Userreferencecode = value; }
       }

       private string _videoID;
    
       [DataMember(Name="videoID")]
       public string videoID
       {
           get { return this._videoID; }
           set { this._videoID = value; }
       }

       private string _videoCode;

       [DataMember(Name = "videoCode")]
       public string videoCode
       {
           get { return this._videoCode; }
           set { this._videoCode = value; }
       }

       private string _videoName;

       [DataMember(Name = "videoName")]
       public string videoName
       {
           get { return this._videoName; }
           set { this._videoName = value; }
       }

       private string _videoFilePath;

       [DataMember(Name = "videoFilePath")]
       public string videoFilePath
       {
           get { return this._videoFilePath; }
           set { this._videoFilePath = value; }
       }

       private string _postedBy;

       [DataMember(Name = "postedBy")]
       public string postedBy
       {
           get { return this._postedBy; }
           set { this._postedBy = value; }
       }

       /// <summary>
       /// likes and unlikes are counts held as text, so adding to them requires parsing, and no
       /// code here keeps them consistent with lstTotalLikes or lstTotalUnLikes.
       /// </summary>
       private string _likes;

       [DataMember(Name = "likes")]
       public string likes
       {
           get { return this._likes; }
           set { this._likes = value; }
       }

       private string _unlikes;

       [DataMember(Name = "unlikes")]
       public string unlikes
       {
           get { return this._unlikes; }
           set { this._unlikes = value; }
       }
       /// <summary>
       /// The comment fields below are flat strings on the same type, so one VideoPlay can mix
       /// video and comment data, and nothing restricts which of them are filled.
       /// </summary>
       private string _commentId;
       [DataMember(Name = "commentId")]
       public string commentId
       {
           get { return this._commentId; }
           set { this._commentId = value; }
       }

       private string _replyId;

       [DataMember(Name = "replyId")]
       public string replyId
       {
           get { return this._replyId; }
           set { this._replyId = value; }
       }

       private string _userId;

       [DataMember(Name = "userId")]
       public string userId
       {
           get { return this._userId; }

           set { this._userId = value; }

       }

       private string _comments;

       [DataMember(Name = "comments")]
       public string comments
       {
           get{ return this._comments; }
           set { this._comments = value; }

       }

       private string _Savecomments;

       [DataMember(Name = "Savecomments")]
       public string Savecomments
       {
           get { return this._Savecomments; }
           set { this._Savecomments = value; }
       }

       /// <summary>
       /// Dates are text, not DateTime, so ordering or comparing them needs parsing, and their
       /// format is whatever the sender supplied.
       /// </summary>
       private string _commentDate;

       [DataMember(Name = "commentDate")]
       public string commentDate
       {
           get { return this._commentDate; }
           set { this._commentDate = value; }
       }

       private string _lastCmtDate;

       [DataMember(Name = "lastCmtDate")]
       public string lastCmtDate
       {
           get { return this._lastCmtDate; }
           set { this._lastCmtDate = value; }
       }
    }

    public class VideoDetails
    {
        /// <summary>
        /// Like the lists in VideoPlay, this list of the same type lets details nest, and it stays
        /// null until assigned.
        /// </summary>
        [DataMember(Name = "videoPlayDetails")]
        public List<VideoDetails> videoPlayDetails;

        private string _videoCode;

        [DataMember(Name = "videoID")]
        public string videoCode
        {
            get { return this._videoCode; }
            set { this._videoCode = value; }
        }

        private string _videoName;

        [DataMember(Name = "videoName")]
        public string videoName
        {
            get { return this._videoName; }
            set { this._videoName = value; }
        }

        private string _videoFilePath;

        [DataMember(Name = "videoFilePath")]
        public string videoFilePath
        {
            get { return this._videoFilePath; }
            set { this._videoFilePath = value; }
        }

        private string _postedBy;

        [DataMember(Name = "postedBy")]
        public string postedBy
        {
            get { return this._postedBy; }
            set { this._postedBy = value; }
        }
    }
}
