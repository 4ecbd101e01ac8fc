/*
 * Holds the fields of a login request as strings: username, password, team code, platform and
 * version. With no Name given on any [DataMember], each property name is its wire key, so the keys
 * are all lowercase exactly as written.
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
    public class LoginDetails
    {
        string username_m;
        string password_m;
        string teamcode_m;
        string platform_m;
        string version_m;

        [DataMember]
        public string username
        {
            get { return username_m; }
            set { username_m = value; }
        }

        [DataMember]
        public string password
        {
            get { return password_m; }
            set { password_m = value; }
        }

        [DataMember]
        public string teamcode
        {
            get { return teamcode_m; }
            set { teamcode_m = value; }
        }

        [DataMember]
        public string platform
        {
            get { return platform_m; }
            set { platform_m = value; }
        }

        /// <summary>
        /// version and platform are plain strings; nothing here compares or validates them, and
        /// data that omits them leaves them null.
        /// </summary>
        [DataMember]
        public string version
        {
            get { return version_m; }
            set { version_m = value; }
        }
    }
}
