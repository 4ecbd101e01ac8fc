/*
 * Defines the shapes exchanged for client records: a response wrapper with a success flag, a
 * message, two user counts and three lists, and one row type reused for clients, modules and
 * games. Every DataMember name here equals its member name, so the wire keys match the C# names. A
 * row can hold its own module and game lists, so one client row may nest the rows assigned to it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Response wrapper; the module, game and client lists all use the same row type, so what a row
    /// means depends on which list holds it.
    /// </summary>
    public class ClientMaster_DC
    {
        /// <summary>
        /// Rows in this list are expected to fill Module and ModuleName rather than the client
        /// fields.
        /// </summary>
        [DataMember(Name = "lstModule")]
        public List<ClientMaster> lstModule;

        /// <summary>
        /// Rows in this list are expected to fill Game and GameName.
        /// </summary>
        [DataMember(Name = "lstGame")]
        public List<ClientMaster> lstGame;

        [DataMember(Name = "lstClientMaster")]
        public List<ClientMaster> lstClientMaster;

        /// <summary>
        /// A bool here, while the row type's Status is a string, so callers reading both must
        /// handle the two types.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        /// <summary>
        /// Kept separate from NoofUser; both are ints, unlike the row's string Numberofusers.
        /// </summary>
        [DataMember(Name = "NoofUserGivenclient")]
        public int NoofUserGivenclient { get; set; }

        [DataMember(Name = "NoofUser")]
        public int NoofUser { get; set; }
    }
    /// <summary>
    /// Row type for client, module and game entries; any field a given list does not use stays
    /// null.
    /// </summary>
    public class ClientMaster
    {
        /// <summary>
        /// Self-referencing lists let one client row carry its assigned modules and games as nested
        /// rows of the same type.
        /// </summary>
        [DataMember(Name = "lstModule")]
        public List<ClientMaster> lstModule;

        [DataMember(Name = "lstGame")]
        public List<ClientMaster> lstGame;

        [DataMember(Name = "Status")]
        public string Status { get; set; }
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Clientname")]
        public string Clientname { get; set; }
        [DataMember(Name = "Clientlogo")]
        public string Clientlogo { get; set; }
        [DataMember(Name = "Registernumber")]
        public string Registernumber { get; set; }
        [DataMember(Name = "Address1")]
        public string Address1 { get; set; }
        [DataMember(Name = "Address2")]
        public string Address2 { get; set; }
        [DataMember(Name = "City")]
        public string City { get; set; }
        [DataMember(Name = "State")]
        public string State { get; set; }
        [DataMember(Name = "Country")]
        public string Country { get; set; }
        [DataMember(Name = "Pincode")]
        public string Pincode { get; set; }
        [DataMember(Name = "Contactperson")]
        public string Contactperson { get; set; }
        [DataMember(Name = "Contactnumber1")]
        public string Contactnumber1 { get; set; }
        [DataMember(Name = "Contactnumber2")]
        public string Contactnumber2 { get; set; }
        [DataMember(Name = "Emailid")]
        public string Emailid { get; set; }
        [DataMember(Name = "Website")]
        public string Website { get; set; }
        /// <summary>
        /// A string, so a count such as 25 arrives as "25" and must be parsed before comparing it
        /// with the wrapper's int NoofUser.
        /// </summary>
        [DataMember(Name = "Numberofusers")]
        public string Numberofusers { get; set; }
        /// <summary>
        /// A string, so the date format is set by whatever fills it, not by this type.
        /// </summary>
        [DataMember(Name = "RegisterDate")]
        public string RegisterDate { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Game")]
        public string Game { get; set; }
        [DataMember(Name = "GameName")]
        public string GameName { get; set; }
        [DataMember(Name = "Module")]
        public string Module { get; set; }
        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }
        /// <summary>
        /// The only bool on the row; it marks whether a module or game entry is selected for the
        /// client.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked { get; set; }
    }
}
