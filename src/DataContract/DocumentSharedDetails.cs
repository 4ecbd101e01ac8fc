/*
 * Pairs a shared user's name and id for the sharing list in DocumentFileGallary, with the keys
 * SharedUserName and SharedUserId set explicitly.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class DocumentSharedDetails
    {
        /// <summary>
        /// The private fields start lowercase while the explicit Name values start uppercase, and
        /// only the Name values appear on the wire.
        /// </summary>
        private string sharedUserName_m;
        private string sharedUserId_m;

        [DataMember(Name = "SharedUserName")]
        public string SharedUserName
        {
            get { return sharedUserName_m; }
            set { sharedUserName_m = value; }
        }

        [DataMember(Name = "SharedUserId")]
        public string SharedUserId
        {
            get { return sharedUserId_m; }
            set { sharedUserId_m = value; }
        }
    }
}
