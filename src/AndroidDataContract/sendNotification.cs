/*
 * Serializes a notification request holding a target, a message text, a client code and a list of
 * msgNotification items under the listed names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class sendNotification
    {

        [DataMember(Name = "to")]
        public string to { get; set; }

        [DataMember(Name = "msg")]
        public string msg { get; set; }

        [DataMember(Name = "clientCode")]
        public string clientCode { get; set; }


        [DataMember(Name = "data")]
        public List<msgNotification> data;


    }
}
