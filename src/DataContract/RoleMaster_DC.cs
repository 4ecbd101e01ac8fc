/*
 * Holds a client's role definitions, plus a wrapper that returns a list of them with an outcome
 * flag and a message. RoleMaster's members are pass-through properties over private fields and
 * store codes, the role name, record status and audit stamps as strings. RoleMaster_DC uses
 * auto-properties instead.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Every member, including the dates and status, is a string, so no format is checked on
    /// assignment.
    /// </summary>
    public class RoleMaster
    {
        #region
        string clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }
        /// <summary>
        /// Rolecode and Role hold the role's key and its display text separately; nothing here
        /// keeps them consistent.
        /// </summary>
        string rolecode;
        [DataMember(Name = "Rolecode")]
        public string Rolecode
        {
            get { return rolecode; }
            set { rolecode = value; }
        }
        string role;
        [DataMember(Name = "Role")]
        public string Role
        {
            get { return role; }
            set { role = value; }
        }
        string recordstatus;
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return recordstatus; }
            set { recordstatus = value; }
        }
        string createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return createdby; }
            set { createdby = value; }
        }
        string createddate;
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return createddate; }
            set { createddate = value; }
        }
        string modifiedby;
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return modifiedby; }
            set { modifiedby = value; }
        }
        string modifieddate;
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return modifieddate; }
            set { modifieddate = value; }
        }
        string status;
        [DataMember(Name = "Status")]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
    }

    /// <summary>
    /// lstRoleMaster is null until assigned, and the bool Status defaults to false. A wrapper that
    /// is never filled therefore reads as failed, with a null list.
    /// </summary>
    public class RoleMaster_DC
    {
        [DataMember(Name = "lstRoleMaster")]
        public System.Collections.Generic.List<RoleMaster> lstRoleMaster { get; set; }

        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }
}
