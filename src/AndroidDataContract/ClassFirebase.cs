/*
 * Data contracts for a to/msg message pair and for a list of FCM strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class msgNotification
    {
        [DataMember(Name = "to")]
        public string to { get; set; }
        [DataMember(Name = "msg")]
        public string msg { get; set; }
    }

    [DataContract]
    public class fetchFCMIDList
    {
        /// <summary>
        /// With no Name given, the key is the field name FCMID; the list is null when absent.
        /// </summary>
        [DataMember]
        public List<fetchFCMId> FCMID;
    }

    [DataContract]
    public class fetchFCMId
    {
        [DataMember]
        public string FCM { get; set; }
    }
}
