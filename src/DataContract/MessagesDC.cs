/*
 * Describes one messaging object that serves both as a single message or contact entry and,
 * through five lists of its own type, as the container returning unread items, contacts, all
 * messages, recipients and conversation details. Sender, receiver, text, timestamps, counts and
 * attachment values are all strings, so values such as msgCount or msgDateTime reach consumers
 * unparsed. groupMembers and receivercodes hold multiple codes alongside the single receiver
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Because the lists are typed MessagesDC, an entry can itself carry lists, and nothing here
    /// limits that nesting. Only Clientcode, groupMembers, the five lists and receivercodes carry
    /// DataMember.
    /// </summary>
    public class MessagesDC
    {
        string _Clientcode;
        List<string> _GroupMembers;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }

        /// <summary>
        /// DataMember has no Name here, so the member name groupMembers is used as the key.
        /// </summary>
        [DataMember]
        public List<string> groupMembers
        {
            get { return _GroupMembers; }
            set { _GroupMembers = value; }
        }

        /// <summary>
        /// Each list starts null, so a consumer reading an object where the producer filled only
        /// some lists must null-check the rest.
        /// </summary>
        [DataMember(Name = "lstunreadDetails")]
        public List<MessagesDC> lstunreadDetails;
        [DataMember(Name = "lstcontactsDetails")]
        public List<MessagesDC> lstcontactsDetails;
        [DataMember(Name = "lstallmessages")]
        public List<MessagesDC> lstallmessages;
        [DataMember(Name = "lstrecipients")]
        public List<MessagesDC> lstrecipients;
        [DataMember(Name="lstconvDetails")]
        public List<MessagesDC> lstconvDetails;
        /// <summary>
        /// From here on, the properties have no DataMember attribute, unlike the members above.
        /// </summary>
        string _UserCode;
        public string UserCode
        {
            get { return _UserCode; }
            set { _UserCode = value; }
        }
        string _Createdby;
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        string _Modifiedby;
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        string _RoleCode;
        public string RoleCode
        {
            get { return _RoleCode; }
            set { _RoleCode = value; }
        }
        string _Userreferencecode;
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }
        /// <summary>
        /// The receiver, receivefrom and receiveto code and name fields are independent strings,
        /// and nothing keeps one party's code and name in step.
        /// </summary>
        string _receiver;
        public string receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }
        string _receivercode;
        public string receivercode
        {
            get { return _receivercode; }
            set { _receivercode = value; }
        }
        string _receivername;
        public string receivername
        {
            get { return _receivername; }
            set { _receivername = value; }
        }
        string _sendername;
        public string sendername
        {
            get { return _sendername; }
            set { _sendername = value; }
        }
        string _message;
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        string _messageId;
        public string messageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }
        string _newmessage;
        public string newmessage
        {
            get { return _newmessage; }
            set { _newmessage = value; }
        }
        string _receivefromcode;
        public string receivefromcode
        {
            get { return _receivefromcode; }
            set { _receivefromcode = value; }
        }
        string _receivefromname;
        public string receivefromname
        {
            get { return _receivefromname; }
            set { _receivefromname = value; }
        }
        string _receivetocode;
        public string receivetocode
        {
            get { return _receivetocode; }
            set { _receivetocode = value; }
        }

        string _receivetoname;
        public string receivetoname
        {
            get { return _receivetoname; }
            set { _receivetoname = value; }
        }

        /// <summary>
        /// msgDateTime is a string, so sorting messages by it as text follows character order
        /// rather than time unless every value uses one sortable layout.
        /// </summary>
        string _msgDateTime;
        public string msgDateTime
        {
            get { return _msgDateTime; }
            set { _msgDateTime = value; }
        }

        string _msgColor;
        public string msgColor
        {
            get { return _msgColor; }
            set { _msgColor = value; }
        }

        string _msgFloat;
        public string msgFloat
        {
            get { return _msgFloat; }
            set { _msgFloat = value; }
        }
        string _commId;
        public string commId
        {
            get { return _commId; }
            set { _commId = value; }
        }
        string _relpymessage;
        public string relpymessage
        {
            get { return _relpymessage; }
            set { _relpymessage = value; }
        }
        /// <summary>
        /// msgCount and unRead are strings, so a reader adding counts must parse them first; joined
        /// as strings, "3" and "4" give "34".
        /// </summary>
        string _msgCount;
        public string msgCount
        {
            get { return _msgCount; }
            set { _msgCount = value; }
        }
        string _unRead;
        public string unRead
        {
            get { return _unRead; }
            set { _unRead = value; }
        }
        string _groupname;
        public string groupname
        {
            get { return _groupname; }
            set { _groupname = value; }
        }
        string _newmessagephoto;
        public string newmessagephoto
        {
            get { return _newmessagephoto; }
            set { _newmessagephoto = value; }
        }
        string _relpymessagephoto;
        public string relpymessagephoto
        {
            get { return _relpymessagephoto; }
            set { _relpymessagephoto = value; }
        }
        string _messagAttachment;
        public string messagAttachment
        {
            get { return _messagAttachment; }
            set { _messagAttachment = value; }
        }
        string _messageto;
        public string messageto
        {
            get { return _messageto; }
            set { _messageto = value; }
        }

        /// <summary>
        /// receivercodes stores the given array reference as is, so later changes the caller makes
        /// to that array show through this property.
        /// </summary>
        String[] _message_attachment_array;
        [DataMember(Name = "receivercodes")]
        public String[] receivercodes
        {
            get { return _message_attachment_array; }
            set { _message_attachment_array = value; }
        }

    }
}
