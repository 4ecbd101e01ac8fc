/*
 * Defines the request and result shapes for password changes. ResetPasswordDetails carries user
 * identity, the old, new and confirm password strings and login details, and
 * ResetPasswordDetails_DC wraps a Status and Message outcome.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    #region New Password
    [DataContract]
    public class ResetPasswordDetails_DC
    {
        [DataMember(Name = "Status")]
        public bool Status { get; set; }
        [DataMember(Name = "Message")]
        public string Message { get; set; }
        /// <summary>
        /// Has no DataMember attribute, so DataContractSerializer leaves this list out of the
        /// wrapper's serialized form.
        /// </summary>
        public List<ResetPasswordDetails> lstResetPasswordDetails { get; set; }
    }

    [DataContract]
    public class ResetPasswordDetails
    {
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "UserCode")]
        public string UserCode { get; set; }
        [DataMember(Name = "UserName")]
        public string UserName { get; set; }
        [DataMember(Name = "OldPassword")]
        public string OldPassword { get; set; }
        [DataMember(Name = "NewPassword")]
        public string NewPassword { get; set; }
        [DataMember(Name = "ConfirmPassword")]
        public string ConfirmPassword { get; set; }
        /// <summary>
        /// LoginCount is held as a string, so callers must parse it before any numeric use.
        /// </summary>
        [DataMember(Name ="LoginCount")]
        public string LoginCount { get; set; }
        [DataMember(Name = "LoginID")]
        public string LoginID { get; set; }
    }
    #endregion
}
