/*
 * Links one screen, by id and name, to a role id, with all three carried as strings under their
 * property names.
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
    public class ScreenAccess
    {
        string ScreenID_m;
        string ScreenName_m;
        string RoleID_m;

        [DataMember]
        public string ScreenID
        {
            get { return ScreenID_m; }
            set { ScreenID_m = value; }
        }

        [DataMember]
        public string ScreenName
        {
            get { return ScreenName_m; }
            set { ScreenName_m = value; }
        }

        /// <summary>
        /// RoleID is a plain string, not a Role object, so the class holds only the id and no role
        /// details.
        /// </summary>
        [DataMember]
        public string RoleID
        {
            get { return RoleID_m; }
            set { RoleID_m = value; }
        }
    }
}
