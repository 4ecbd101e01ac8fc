/*
 * Defines the serialized shape of document notification settings: a response wrapper carrying
 * three lists of notification rows with a status flag, message and button label, and the row type
 * itself. Each row has three channels (SMS, mail, application), and each channel pairs an on/off
 * flag with a code and a display name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Wire names come from each Name argument, so the C# members can be renamed without changing
    /// the contract, but editing a Name string breaks existing clients.
    /// </summary>
    [DataContract]
    public class DocumentNotification_DC
    {
        /// <summary>
        /// These lists are public fields rather than properties, and DataMember serializes them the
        /// same way; one missing from the payload stays null after deserialization rather than
        /// empty.
        /// </summary>
        [DataMember(Name = "lstMODULE")]
        public List<DocumentNotification> lstMODULE;

        [DataMember(Name = "lstDOCUMENT")]
        public List<DocumentNotification> lstDOCUMENT;

        [DataMember(Name = "lsTDOCUMENTNOTIFICATION")]
        public List<DocumentNotification> lsTDOCUMENTNOTIFICATION;

        /// <summary>
        /// Status is a bool here, while DocumentNotification.Status uses the same wire name but is
        /// a string, so the value cannot be read into the other type.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "ButtonName")]
        public string ButtonName { get; set; }
    }

    [DataContract]
    public class DocumentNotification
    {
        [DataMember(Name = "Rowid")]
        public string Rowid { get; set; }

        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Documentnotificationcode")]
        public string Documentnotificationcode { get; set; }

        [DataMember(Name = "Module")]
        public string Module { get; set; }

        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }

        [DataMember(Name = "Document")]
        public string Document { get; set; }

        [DataMember(Name = "DocumentName")]
        public string DocumentName { get; set; }

        [DataMember(Name = "Action")]
        public string Action { get; set; }

        [DataMember(Name = "ActionName")]
        public string ActionName { get; set; }

        /// <summary>
        /// Each channel flag is stored independently of its code and name strings; nothing here
        /// ties a false flag to empty strings.
        /// </summary>
        [DataMember(Name = "SMS")]
        public bool SMS { get; set; }

        [DataMember(Name = "SMSNotification")]
        public string SMSNotification { get; set; }

        [DataMember(Name = "SMSNotificationName")]
        public string SMSNotificationName { get; set; }

        [DataMember(Name = "MAIL")]
        public bool MAIL { get; set; }

        [DataMember(Name = "MAILNotification")]
        public string MAILNotification { get; set; }

        [DataMember(Name = "MAILNotificationName")]
        public string MAILNotificationName { get; set; }

        [DataMember(Name = "APPLICATION")]
        public bool APPLICATION { get; set; }

        [DataMember(Name = "APPLICATIONNotification")]
        public string APPLICATIONNotification { get; set; }

        [DataMember(Name = "APPLICATIONNotificationName")]
        public string APPLICATIONNotificationName { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Status")]
        public string Status { get; set; }

        /// <summary>
        /// The row type holds a list of its own type, so rows can nest inside rows.
        /// </summary>
        [DataMember(Name = "lsTDOCUMENTNOTIFICATION")]
        public List<DocumentNotification> lsTDOCUMENTNOTIFICATION;
    }
}
