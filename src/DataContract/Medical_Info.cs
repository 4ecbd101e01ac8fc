/*
 * Defines the data shapes for medical and surgery records. MedicalSurgery_DC is one full record,
 * two smaller types are lookup rows, and MedicalSurgery_LstDetails bundles lists of all three with
 * a client code, creator, a status flag and a message. Every value, dates included, is a plain
 * string or bool stored in a private backing field behind a pass-through accessor, so nothing here
 * validates, converts or defaults anything beyond the language defaults. Only the bundling type is
 * marked [DataContract], which is why its [DataMember] names are the ones that decide its
 * serialized member names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// One medical or surgery entry for a player under a client. It carries its own id, the
    /// player's code and name, the procedure's code and name, a date range, treatment text, two
    /// status strings and audit fields. All members are strings, so callers decide the formats.
    /// </summary>
    public class MedicalSurgery_DC
    {
        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        string _Medicalsurgeryid;
        [DataMember(Name = "Medicalsurgeryid")]
        public string Medicalsurgeryid
        {
            get { return _Medicalsurgeryid; }
            set { _Medicalsurgeryid = value; }
        }
        string _Playercode;
        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get { return _Playercode; }
            set { _Playercode = value; }
        }
        string _Playername;
        [DataMember(Name = "Playername")]
        public string Playername
        {
            get { return _Playername; }
            set { _Playername = value; }
        }
        string _Medicalsurgerycode;
        [DataMember(Name = "Medicalsurgerycode")]
        public string Medicalsurgerycode
        {
            get { return _Medicalsurgerycode; }
            set { _Medicalsurgerycode = value; }
        }
        string _Medicalsurgeryname;
        [DataMember(Name = "Medicalsurgeryname")]
        public string Medicalsurgeryname
        {
            get { return _Medicalsurgeryname; }
            set { _Medicalsurgeryname = value; }
        }
        /// <summary>
        /// Fromdate and Todate are unparsed strings. Nothing here checks that either is a date or
        /// that Todate is not before Fromdate.
        /// </summary>
        string _Fromdate;
        [DataMember(Name = "Fromdate")]
        public string Fromdate
        {
            get { return _Fromdate; }
            set { _Fromdate = value; }
        }
        string _Todate;
        [DataMember(Name = "Todate")]
        public string Todate
        {
            get { return _Todate; }
            set { _Todate = value; }
        }
        string _Treatmentprocedure;
        [DataMember(Name = "Treatmentprcedure")]
        public string Treatmentprocedure
        {
            get { return _Treatmentprocedure; }
            set { _Treatmentprocedure = value; }
        }
        /// <summary>
        /// Recordstatus and Status are separate string fields with no link enforced between them.
        /// They are unrelated to the bool Status1 on MedicalSurgery_LstDetails.
        /// </summary>
        string _Recordstatus;
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        /// <summary>
        /// Creation and modification audit pairs, each a name plus a date kept as text. Setting one
        /// pair does not touch the other.
        /// </summary>
        string _Createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        string _Createddate;
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        string _Modifiedby;
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        string _Modifieddate;
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
        string _Status;
        [DataMember(Name = "Status")]
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
    }

    /// <summary>
    /// Lookup row pairing a player's code and name with a training code and name under one client.
    /// It has no surgery fields of its own.
    /// </summary>
    public class MedicalSurgery_Playercode
    {
        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        string _Playercode;
        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get { return _Playercode; }
            set { _Playercode = value; }
        }
        string _Playername;
        [DataMember(Name = "Playername")]
        public string Playername
        {
            get { return _Playername; }
            set { _Playername = value; }
        }
        string _Trainingname;
        [DataMember(Name = "Trainingname")]
        public string Trainingname
        {
            get { return _Trainingname; }
            set { _Trainingname = value; }
        }
        string _Trainingcode;
        [DataMember(Name = "Trainingcode")]
        public string Trainingcode
        {
            get { return _Trainingcode; }
            set { _Trainingcode = value; }
        }
    }

    /// <summary>
    /// Lookup row of surgery codes and names for a client, narrower than the full MedicalSurgery_DC
    /// record.
    /// </summary>
    public class MedicalSurgery_MedicalSurgery
    {
        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        string _Medicalsurgerycode;
        [DataMember(Name = "Medicalsurgerycode")]
        public string Medicalsurgerycode
        {
            get { return _Medicalsurgerycode; }
            set { _Medicalsurgerycode = value; }
        }
        string _Medicalsurgeryname;
        [DataMember(Name = "Medicalsurgeryname")]
        public string Medicalsurgeryname
        {
            get { return _Medicalsurgeryname; }
            set { _Medicalsurgeryname = value; }
        }
    }
    /// <summary>
    /// Request or response envelope. Because it carries [DataContract], only the members marked
    /// [DataMember] below are serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class MedicalSurgery_LstDetails
    {
        /// <summary>
        /// These three lists are public fields with no initializer, so they start as null. A caller
        /// must assign a list before adding rows, and an unassigned list serializes as null rather
        /// than as an empty list.
        /// </summary>
        [DataMember]
        public List<MedicalSurgery_DC> LstMedicalSurgery_DC;
        [DataMember]
        public List<MedicalSurgery_Playercode> LstMedicalSurgery_Playercode;
        [DataMember]
        public List<MedicalSurgery_MedicalSurgery> LstMedicalSurgery_MedicalSurgery;

        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        string _Createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        /// <summary>
        /// The property is named Status1, but its DataMember Name makes it serialize as "Status".
        /// Renaming the property leaves the wire name unchanged, while editing Name changes it. The
        /// bool defaults to false until set.
        /// </summary>
        bool _Status;
        [DataMember(Name = "Status")]
        public bool Status1
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// Free-text message carried next to the Status flag in the same envelope.
        /// </summary>
        string _Message;
        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }
}
