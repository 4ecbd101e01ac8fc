/*
 * Holds one notification row as public string fields with no behaviour. Unlike the types around
 * it, the class has no DataContract attribute.
 */
using System;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    public class ShowNotifications
    {
        /// <summary>
        /// Each field starts as an empty string, so an instance built in code and left unassigned
        /// yields empty text rather than null.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode = "";

        [DataMember(Name = "NotificationCode")]
        public string NotificationCode = "";

        [DataMember(Name = "ParticipantCode")]
        public string ParticipantCode = "";

        [DataMember]
        public string Date = "";

        [DataMember]
        public string Description = "";

        [DataMember]
        public string Type = "";

        [DataMember]
        public string TypeDesc = "";

        [DataMember]
        public string FilePath = "";

        [DataMember]
        public string UserPhoto = "";
    }
}
