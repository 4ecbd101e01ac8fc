/*
 * Describes one role as a code, a name and an isDefault flag; System is imported for the Boolean
 * type used by the flag.
 */
using System;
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
    public class Role
    {
        string Rolecode_m;
        string RoleName_m;
        Boolean isDefault_m;

        [DataMember]
        public string Rolecode
        {
            get { return Rolecode_m; }
            set { Rolecode_m = value; }
        }

        [DataMember]
        public string RoleName
        {
            get { return RoleName_m; }
            set { RoleName_m = value; }
        }

        /// <summary>
        /// isDefault is a Boolean, the same type as bool, so it cannot be null and reads false when
        /// incoming data omits it.
        /// </summary>
        [DataMember]
        public Boolean isDefault
        {
            get { return isDefault_m; }
            set { isDefault_m = value; }
        }
    }
}
