/*
 * Carries medication data between layers. Medication_DC bundles lists of player rows, medication
 * detail rows, test detail rows and frequency-unit options, along with the client code, the
 * creator, a success flag and a message. Every member is a plain backing field with a pass-through
 * getter and setter, so nothing is validated, trimmed or converted when it is assigned. Dates,
 * doses and frequencies are kept as strings, so any parsing or formatting is up to the code that
 * fills or reads them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class Medication_DC
    {
        #region
        /// <summary>
        /// These four lists have no explicit Name, so each is serialized under its field name. Each
        /// stays null until assigned.
        /// </summary>
        [DataMember]
        public List<Medication_Playerdetails> LstMedication_Playerdetails;
        [DataMember]
        public List<Medication_MedicationDetails> LstMedicationDetails;
        /// <summary>
        /// Test details reuse Medication_MedicationDetails, so both detail lists share one row
        /// shape and differ only in which list holds a row.
        /// </summary>
        [DataMember]
        public List<Medication_MedicationDetails> LstMedicationTestDetails;
        [DataMember]
        public List<Medication_FrequencyUOM> LstMedication_FrequencyUOM;

        string clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }

        string createdby;
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return createdby; }
            set { createdby = value; }
        }
        /// <summary>
        /// Starts false, so a response that never sets it reports failure. The property is named
        /// Status1 in code but serialized as Status, the same key the detail rows use for their
        /// string status.
        /// </summary>
        bool status = false;
        [DataMember(Name = "Status")]
        public bool Status1
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Free-text companion to the flag; nothing here ties its content to the flag's value.
        /// </summary>
        string message;
        [DataMember(Name = "Message")]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        #endregion
    }

    /// <summary>
    /// Compact pairing of a client's player, by code and name, with one medication id and its name,
    /// without dates or dosage.
    /// </summary>
    [DataContract]
    public class Medication_Playerdetails
    {
        string clientcode;
        [DataMember]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }
        string playercode;
        [DataMember]
        public string Playercode
        {
            get { return playercode; }
            set { playercode = value; }
        }
        string playername;
        [DataMember]
        public string Playername
        {
            get { return playername; }
            set { playername = value; }
        }
        string medicationid;
        [DataMember]
        public string Medicationid
        {
            get { return medicationid; }
            set { medicationid = value; }
        }
        string medication;
        [DataMember]
        public string Medication
        {
            get { return medication; }
            set { medication = value; }
        }
    }

    /// <summary>
    /// A code and display name for a frequency unit. Medication_DC exposes a list of these pairs.
    /// </summary>
    [DataContract]
    public class Medication_FrequencyUOM
    {
        string frequencyUOMCode;
        [DataMember]
        public string FrequencyUOMCode
        {
            get { return frequencyUOMCode; }
            set { frequencyUOMCode = value; }
        }
        string frequencyUOMName;
        [DataMember]
        public string FrequencyUOMName
        {
            get { return frequencyUOMName; }
            set { frequencyUOMName = value; }
        }
    }

    /// <summary>
    /// Full record of one medication entry for one player: identifiers, the date period, dose and
    /// frequency, reason, record status and audit fields for creation and modification.
    /// </summary>
    [DataContract]
    public class Medication_MedicationDetails
    {
        string clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return clientcode; }
            set { clientcode = value; }
        }
        string medicationid;
        [DataMember(Name = "Medicationid")]
        public string Medicationid
        {
            get { return medicationid; }
            set { medicationid = value; }
        }
        string playercode;
        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get { return playercode; }
            set { playercode = value; }
        }
        string playername;
        [DataMember(Name = "Playername")]
        public string Playername
        {
            get { return playername; }
            set { playername = value; }
        }
        string medication;
        [DataMember(Name = "Medication")]
        public string Medication
        {
            get { return medication; }
            set { medication = value; }
        }
        string fromdate;
        /// <summary>
        /// Fromdate and Todate are strings, so checks such as the start not being after the end are
        /// not enforced here. Comparing them as strings orders them correctly only for formats like
        /// yyyy-MM-dd.
        /// </summary>
        [DataMember(Name = "Fromdate")]
        public string Fromdate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }
        string todate;
        [DataMember(Name = "Todate")]
        public string Todate
        {
            get { return todate; }
            set { todate = value; }
        }
        string dose;
        [DataMember(Name = "Dose")]
        public string Dose
        {
            get { return dose; }
            set { dose = value; }
        }
        /// <summary>
        /// Frequency and the three unit members, Frequencyuom, Frequencyuomname and
        /// Frequencyuomcode, are independent strings. Setting one does not update the others.
        /// </summary>
        string frequency;
        [DataMember(Name = "Frequency")]
        public string Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }
        string frequencyuom;
        [DataMember(Name = "Frequencyuom")]
        public string Frequencyuom
        {
            get { return frequencyuom; }
            set { frequencyuom = value; }
        }
        string frequencyuomname;
        [DataMember(Name = "Frequencyuomname")]
        public string Frequencyuomname
        {
            get { return frequencyuomname; }
            set { frequencyuomname = value; }
        }
        string frequencyuomcode;
        [DataMember(Name = "Frequencyuomcode")]
        public string Frequencyuomcode
        {
            get { return frequencyuomcode; }
            set { frequencyuomcode = value; }
        }
        string reasonfortaking;
        [DataMember(Name = "Reasonfortaking")]
        public string Reasonfortaking
        {
            get { return reasonfortaking; }
            set { reasonfortaking = value; }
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
        /// <summary>
        /// A string here, unlike the bool Status1 on Medication_DC, although both are serialized
        /// under the key Status.
        /// </summary>
        string status;
        [DataMember(Name = "Status")]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
    }


}
