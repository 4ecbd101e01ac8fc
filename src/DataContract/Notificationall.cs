/*
 * Describes a notification and, through lstNotification, a list of further notifications of the
 * same type, so one instance can serve both as a container and as a single entry. Nothing enforces
 * which members are set in either role. Every property carries an explicit DataMember Name equal
 * to its C# name, so renaming a property leaves the wire format unchanged. All values except
 * Status are strings, so counts, dates and time parts are neither parsed nor checked here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class Notification
    {
        /// <summary>
        /// This member is recursive: each child may hold its own list, and the serializer follows
        /// it to any depth. Without reference preservation, DataContractSerializer writes every
        /// child in full, so an entry that appears inside its own list cannot be serialized.
        /// </summary>
        [DataMember(Name = "lstNotification")]
        public List<Notification> lstNotification;

        /// <summary>
        /// NotificationCount is a public field that nothing computes from lstNotification. It can
        /// therefore differ from lstNotification.Count, for example "5" against a list of three,
        /// depending on what the setter wrote.
        /// </summary>
        [DataMember(Name = "NotificationCount")]
        public string NotificationCount;



        private string _playercode;

        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get { return _playercode; }
            set { _playercode = value; }
        }
        private string _clientcode;

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _clientcode; }
            set { _clientcode = value; }
        }
        private string _associationcode;

        [DataMember(Name = "Associationcode")]
        public string Associationcode
        {
            get { return _associationcode; }
            set { _associationcode = value; }
        }
        private string _documentcode;

        [DataMember(Name = "Documentcode")]
        public string Documentcode
        {
            get { return _documentcode; }
            set { _documentcode = value; }
        }
        private string _actioncode;

        [DataMember(Name = "Actioncode")]
        public string Actioncode
        {
            get { return _actioncode; }
            set { _actioncode = value; }
        }
        private string _documentcreater;

        [DataMember(Name = "Documentcreater")]
        public string Documentcreater
        {
            get { return _documentcreater; }
            set { _documentcreater = value; }
        }
        private string _documentdate;

        [DataMember(Name = "Documentdate")]
        public string Documentdate
        {
            get { return _documentdate; }
            set { _documentdate = value; }
        }
        private string _documentmessage;

        [DataMember(Name = "Documentmessage")]
        public string Documentmessage
        {
            get { return _documentmessage; }
            set { _documentmessage = value; }
        }
        /// <summary>
        /// TimeAgo and the Weeks, Days, Hours, Minutes and Seconds parts below are plain strings
        /// that no code here derives from Documentdate. Whoever fills the object must compute them
        /// and keep them consistent.
        /// </summary>
        private string _timeAgo;

        [DataMember(Name = "TimeAgo")]
        public string TimeAgo
        {
            get { return _timeAgo; }
            set { _timeAgo = value; }
        }
        private string _message;

        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private string _weeks;

        [DataMember(Name = "Weeks")]
        public string Weeks
        {
            get { return _weeks; }
            set { _weeks = value; }
        }
        private string _days;

        [DataMember(Name = "Days")]
        public string Days
        {
            get { return _days; }
            set { _days = value; }
        }
        private string _hours;

        [DataMember(Name = "Hours")]
        public string Hours
        {
            get { return _hours; }
            set { _hours = value; }
        }
        private string _minutes;

        [DataMember(Name = "Minutes")]
        public string Minutes
        {
            get { return _minutes; }
            set { _minutes = value; }
        }
        private string _seconds;

        [DataMember(Name = "Seconds")]
        public string Seconds
        {
            get { return _seconds; }
            set { _seconds = value; }
        }
        /// <summary>
        /// Unlike the string members, Status cannot be null. An instance that never sets it
        /// serializes Status as false.
        /// </summary>
        private bool _status;

        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _sNo;

        [DataMember(Name = "SNo")]
        public string SNo
        {
            get { return _sNo; }
            set { _sNo = value; }
        }
        /// <summary>
        /// isRead is a string, not a bool, so the read flag has no fixed spelling here. Its wire
        /// name is lowercase "isRead", unlike the capitalised names of the other members, and
        /// clients must match it exactly.
        /// </summary>
        private string _isRead;

        [DataMember(Name = "isRead")]
        public string isRead
        {
            get { return _isRead; }
            set { _isRead = value; }
        }
        private string _url;

        [DataMember(Name = "URL")]
        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }
    }
}
