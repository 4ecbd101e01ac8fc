/*
 * Carries one module as a code and a display name for the serializer, with wire keys taken from
 * the property names.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class FetchModule
    {
        private string moudleCode_m;
        private string moduleName_m;
        /// <summary>
        /// The key is moudleCode exactly as spelled, so any change to this property name changes
        /// the field clients send and read.
        /// </summary>
        [DataMember]
        public string moudleCode
        {
            get { return moudleCode_m; }
            set { moudleCode_m = value; }
        }

        [DataMember]
        public string moduleName
        {
            get { return moduleName_m; }
            set { moduleName_m = value; }
        }
    }
}
