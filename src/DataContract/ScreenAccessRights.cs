/*
 * Carries screen access rights in one shape that can stand for a role, a user, a screen, or a
 * container of all three. lstRole, lstUser and lstScreen hold further ScreenAccessRights, so the
 * type nests inside itself. isChecked holds a per-entry checked flag, and Status and Message
 * report an operation's result.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class ScreenAccessRights
    {
        [DataMember]
        public string ClientCode { get; set; }
        [DataMember]
        public bool Status { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Role { get; set; }
        [DataMember]
        public string RoleName { get; set; }
        [DataMember]
        public string User { get; set; }
        [DataMember]
        public string UserCode { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Screen { get; set; }
        [DataMember]
        public string ScreenName { get; set; }
        [DataMember]
        public bool isChecked { get; set; }
        /// <summary>
        /// Each child can carry its own lists in turn, so serializing walks the nesting to whatever
        /// depth it was built.
        /// </summary>
        [DataMember]
        public List<ScreenAccessRights> lstRole { get; set; }
        [DataMember]
        public List<ScreenAccessRights> lstUser { get; set; }
        [DataMember]
        public List<ScreenAccessRights> lstScreen { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        /// <summary>
        /// id, parent and text use lowercase wire names, unlike the other members. Changing their
        /// Name values changes what readers of the serialized data see.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }
        [DataMember(Name = "parent")]
        public string parent { get; set; }
        [DataMember(Name = "text")]
        public string text { get; set; }

    }
}
