/*
 * Serializable data contracts for a dashboard's screen-access payload. One object carries lists of
 * screen permissions and user roles, along with client, role and user identifiers, a status flag
 * and a message. A second type pairs a role code with a role value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class DashBoardScreenAccess
    {
        /// <summary>
        /// Both lists start as null, so payloads without these members leave them null rather than
        /// empty.
        /// </summary>
        [DataMember(Name = "lstScreenAccess")]
        public List<ScreenAccessScreen> lstScreenAccess = null;
        [DataMember(Name = "lstUserRole")]
        public List<UserRole> lstUserRole = null;

        [DataMember]
        public string ClientCode
        {
            get;
            set;
        }
        /// <summary>
        /// With no explicit Name, this and ClientCode serialize under their own case-sensitive
        /// member names, so they travel as two distinct values.
        /// </summary>
        [DataMember]
        public string Clientcode
        {
            get;
            set;
        }
        [DataMember]
        public string Role
        {
            get;
            set;
        }
        [DataMember]
        public string RoleName
        {
            get;
            set;
        }
        [DataMember(Name = "Status")]
        public bool Status
        {
            get;
            set;
        }
        [DataMember(Name = "Message")]
        public string Message
        {
            get;
            set;
        }
        [DataMember(Name = "AllScreenAccess")]
        public string AllScreenAccess
        {
            get;
            set;
        }
        [DataMember]
        public string Usercode
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Element type of lstUserRole.
    /// </summary>
    [DataContract]
    public class UserRole
    {

        [DataMember(Name = "Rolecode")]
        public string Rolecode
        {
            get;
            set;
        }
        [DataMember(Name = "Role")]
        public string Role
        {
            get;
            set;
        }
    }

}
