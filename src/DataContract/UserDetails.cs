/*
 * Serializes a user's code and name together with a RoleCode, using the same key name as
 * ScreenPermissionRoleMaster, under fixed keys.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class UserDetails
    {
        [DataMember(Name = "RoleCode")]
        public string RoleCode { get; set; }
        [DataMember(Name = "UserCode")]
        public string UserCode { get; set; }
        [DataMember(Name = "UserName")]
        public string UserName { get; set; }
    }
}
