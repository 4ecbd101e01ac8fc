/*
 * Serializes one role's code and name as a pair, under the fixed keys RoleCode and RoleName.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class ScreenPermissionRoleMaster
    {
        [DataMember(Name = "RoleCode")]
        public string RoleCode { get; set; }
        [DataMember(Name = "RoleName")]
        public string RoleName { get; set; }
    }
}
