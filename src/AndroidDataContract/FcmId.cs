/*
 * Carries three strings, fcmId, userCode and createdBy, serialized as data contract members under
 * those same names.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    //parameter class used by webservice
    [DataContract]
    public class FcmId
    {
        [DataMember(Name = "fcmId")]
        public string fcmId { get; set; }

        [DataMember(Name = "userCode")]
        public string userCode { get; set; }

        [DataMember(Name = "createdBy")]
        public string createdBy { get; set; }

    }
}
