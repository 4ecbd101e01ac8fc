/*
 * Defines the shapes exchanged for injury reporting. InjuriReport is one flat record of codes,
 * dates and display names, and each MultiInjury* class carries one or a few string labels.
 * InjuriReport_DC bundles lists of these with a Status flag, Message text and a location string as
 * one result object. Every member is a string, a bool or a list, so dates, scores and codes arrive
 * unparsed and any conversion is left to the code that fills or reads them. No member validates
 * input, and unassigned strings and lists stay null.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// The lists are public fields, while Status, Message and location are properties over private
    /// backing fields. Each member's DataMember name is identical to its C# name, so the key for a
    /// value matches the member it comes from.
    /// </summary>
    public class InjuriReport_DC
    {
        /// <summary>
        /// The lists hold different element types and are independent: nothing here ties the count
        /// or order of one list to another.
        /// </summary>
        [DataMember(Name = "lstinjuryReport")]
        public List<InjuriReport> lstinjuryReport;

        [DataMember(Name = "lstMultiInjuryType")]
        public List<MultiInjuryType> lstMultiInjuryType;

        [DataMember(Name = "lstMultiInjuryLocation")]
        public List<MultiInjuryLocation> lstMultiInjuryLocation;

        [DataMember(Name = "lstMultiInjurySite")]
        public List<MultiInjurySite> lstMultiInjurySite;

        [DataMember(Name = "lstMultiInjurySide")]
        public List<MultiInjurySide> lstMultiInjurySide;

        [DataMember(Name = "lstMultiInjuryCause")]
        public List<MultiInjuryCause> lstMultiInjuryCause;

        /// <summary>
        /// Status defaults to false, so a result object that is created but never updated reads
        /// false until the producer sets it.
        /// </summary>
        bool _status;
        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }
        string _message;
        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }


        /// <summary>
        /// Unlike Status and Message, both the property and its DataMember key are lower-case.
        /// </summary>
        string _location;
        [DataMember(Name = "location")]
        public string location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>
        /// lstMultiInjury is declared after the properties but is a field like the other lists. Its
        /// elements carry only Clientcode and Injurycode.
        /// </summary>
        [DataMember(Name = "lstMultiInjury")]
        public List<MultiInjury_DC> lstMultiInjury;
    }

    /// <summary>
    /// Pairs a client code with an injury code under the same DataMember names as the first two
    /// members of InjuriReport, so both types share those two keys.
    /// </summary>
    public class MultiInjury_DC
    {
        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }

        string _Injurycode;
        [DataMember(Name = "Injurycode")]
        public string Injurycode
        {
            get { return _Injurycode; }
            set { _Injurycode = value; }
        }
    }
    /// <summary>
    /// One injury record. Its members cover identity codes, dates held as text, occurrence and
    /// location codes each with a subcode, and single codes for site, side, type, cause and expert
    /// option. It also holds investigation fields, audit fields and display names. Nothing enforces
    /// that a subcode belongs to its parent code.
    /// </summary>
    public class InjuriReport
    {
        string _Clientcode;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }

        string _Injurycode;

        [DataMember(Name = "Injurycode")]
        public string Injurycode
        {
            get { return _Injurycode; }
            set { _Injurycode = value; }
        }

        string _Playercode;
        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get { return _Playercode; }
            set { _Playercode = value; }
        }

        /// <summary>
        /// Dates are plain strings with no fixed format, so text comparison matches date order only
        /// if every producer uses one sortable layout; for example, "10/01" sorts before "9/01" as
        /// text.
        /// </summary>
        string _Dateofassessment;
        [DataMember(Name = "Dateofassessment")]
        public string Dateofassessment
        {
            get { return _Dateofassessment; }
            set { _Dateofassessment = value; }
        }

        string _Onsetdate;
        [DataMember(Name = "Onsetdate")]
        public string Onsetdate
        {
            get { return _Onsetdate; }
            set { _Onsetdate = value; }
        }

        string _Onsettype;
        [DataMember(Name = "Onsettype")]
        public string Onsettype
        {
            get { return _Onsettype; }
            set { _Onsettype = value; }
        }

        string _Injuryname;
        [DataMember(Name = "Injuryname")]
        public string Injuryname
        {
            get { return _Injuryname; }
            set { _Injuryname = value; }
        }

        string _Chiefcompliant;
        [DataMember(Name = "Chiefcompliant")]
        public string Chiefcompliant
        {
            get { return _Chiefcompliant; }
            set { _Chiefcompliant = value; }
        }

        /// <summary>
        /// Vas is held as a string, so a reader must parse any numeric score, and an empty or
        /// non-numeric value is not caught here.
        /// </summary>
        string _Vas;
        [DataMember(Name = "Vas")]
        public string Vas
        {
            get { return _Vas; }
            set { _Vas = value; }
        }

        /// <summary>
        /// Occurrence and location each come as a code plus a separate subcode string with no link
        /// back to its parent, so whoever sets them must keep the pair consistent.
        /// </summary>
        string _Injuryoccurancecode;
        [DataMember(Name = "Injuryoccurancecode")]
        public string Injuryoccurancecode
        {
            get { return _Injuryoccurancecode; }
            set { _Injuryoccurancecode = value; }
        }

        string _Injuryoccurancesubcode;
        [DataMember(Name = "Injuryoccurancesubcode")]
        public string Injuryoccurancesubcode
        {
            get { return _Injuryoccurancesubcode; }
            set { _Injuryoccurancesubcode = value; }
        }

        string _Injurylocationcode;
        [DataMember(Name = "Injurylocationcode")]
        public string Injurylocationcode
        {
            get { return _Injurylocationcode; }
            set { _Injurylocationcode = value; }
        }

        string _Injurylocationsubcode;
        [DataMember(Name = "Injurylocationsubcode")]
        public string Injurylocationsubcode
        {
            get { return _Injurylocationsubcode; }
            set { _Injurylocationsubcode = value; }
        }

        string _Injurysitecode;
        [DataMember(Name = "Injurysitecode")]
        public string Injurysitecode
        {
            get { return _Injurysitecode; }
            set { _Injurysitecode = value; }
        }

        string _Injurysidecode;
        [DataMember(Name = "Injurysidecode")]
        public string Injurysidecode
        {
            get { return _Injurysidecode; }
            set { _Injurysidecode = value; }
        }

        string _Injurytypecode;
        [DataMember(Name = "Injurytypecode")]
        public string Injurytypecode
        {
            get { return _Injurytypecode; }
            set { _Injurytypecode = value; }
        }

        string _Injurycausecode;
        [DataMember(Name = "Injurycausecode")]
        public string Injurycausecode
        {
            get { return _Injurycausecode; }
            set { _Injurycausecode = value; }
        }

        string _Expertoptiontakencode;
        [DataMember(Name = "Expertoptiontakencode")]
        public string Expertoptiontakencode
        {
            get { return _Expertoptiontakencode; }
            set { _Expertoptiontakencode = value; }
        }

        /// <summary>
        /// Xrays, Ctscans, Mriscans and Bloodtest are strings, not flags or lists, and their
        /// content is whatever the producer stores.
        /// </summary>
        string _Xrays;
        [DataMember(Name = "Xrays")]
        public string Xrays
        {
            get { return _Xrays; }
            set { _Xrays = value; }
        }

        string _Ctscans;
        [DataMember(Name = "Ctscans")]
        public string Ctscans
        {
            get { return _Ctscans; }
            set { _Ctscans = value; }
        }

        string _Mriscans;
        [DataMember(Name = "Mriscans")]
        public string Mriscans
        {
            get { return _Mriscans; }
            set { _Mriscans = value; }
        }

        string _Bloodtest;
        [DataMember(Name = "Bloodtest")]
        public string Bloodtest
        {
            get { return _Bloodtest; }
            set { _Bloodtest = value; }
        }

        string _Expecteddateofrecovery;
        [DataMember(Name = "Expecteddateofrecovery")]
        public string Expecteddateofrecovery
        {
            get { return _Expecteddateofrecovery; }
            set { _Expecteddateofrecovery = value; }
        }

        /// <summary>
        /// Recordstatus and the created/modified pairs are unvalidated strings like the clinical
        /// fields, and nothing here stamps them automatically.
        /// </summary>
        string _Recordstatus;
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }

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

        /// <summary>
        /// PlayerName, Assessor and TeamName let one record carry display text beside the codes.
        /// They are not derived from Playercode or any other code here.
        /// </summary>
        string _PlayerName;
        [DataMember(Name = "PlayerName")]
        public string PlayerName
        {
            get { return _PlayerName; }
            set { _PlayerName = value; }
        }

        string _Assessor;
        [DataMember(Name = "Assessor")]
        public string Assessor
        {
            get { return _Assessor; }
            set { _Assessor = value; }
        }

        string _TeamName;
        [DataMember(Name = "TeamName")]
        public string TeamName
        {
            get { return _TeamName; }
            set { _TeamName = value; }
        }
        /// <summary>
        /// MultiInjury is a single string on the record, separate from the list-based MultiInjury*
        /// types in the envelope, and nothing here converts between them.
        /// </summary>
        string _MultiInjury;
        [DataMember(Name = "MultiInjury")]
        public string MultiInjury
        {
            get { return _MultiInjury; }
            set { _MultiInjury = value; }
        }
    }

    /// <summary>
    /// Carries five injury labels together, plus an SNo string. The four classes below each hold
    /// one of those labels alone under the same DataMember name used here.
    /// </summary>
    public class MultiInjuryType
    {
        string _InjuryType;
        [DataMember(Name = "InjuryType")]
        public string InjuryType
        {
            get { return _InjuryType; }
            set { _InjuryType = value; }
        }

        string _InjuryLocation;
        [DataMember(Name = "InjuryLocation")]
        public string InjuryLocation
        {
            get { return _InjuryLocation; }
            set { _InjuryLocation = value; }
        }
        string _InjurySite;
        [DataMember(Name = "InjurySite")]
        public string InjurySite
        {
            get { return _InjurySite; }
            set { _InjurySite = value; }
        }
        string _InjurySide;
        [DataMember(Name = "InjurySide")]
        public string InjurySide
        {
            get { return _InjurySide; }
            set { _InjurySide = value; }
        }
        string _InjuryCause;
        [DataMember(Name = "InjuryCause")]
        public string InjuryCause
        {
            get { return _InjuryCause; }
            set { _InjuryCause = value; }
        }
        /// <summary>
        /// SNo is text, so sorting rows by it as a string puts "10" before "2".
        /// </summary>
        string _SNo;
        [DataMember(Name = "SNo")]
        public string SNo
        {
            get { return _SNo; }
            set { _SNo = value; }
        }
    }

    /// <summary>
    /// One label per list entry. MultiInjurySite, MultiInjurySide and MultiInjuryCause follow the
    /// same single-property pattern for their own lists.
    /// </summary>
    public class MultiInjuryLocation
    {
        string _InjuryLocation;
        [DataMember(Name = "InjuryLocation")]
        public string InjuryLocation
        {
            get { return _InjuryLocation; }
            set { _InjuryLocation = value; }
        }
    }

    public class MultiInjurySite
    {
        string _InjurySite;
        [DataMember(Name = "InjurySite")]
        public string InjurySite
        {
            get { return _InjurySite; }
            set { _InjurySite = value; }
        }
    }
    public class MultiInjurySide
    {
        string _InjurySide;
        [DataMember(Name = "InjurySide")]
        public string InjurySide
        {
            get { return _InjurySide; }
            set { _InjurySide = value; }
        }
    }
    public class MultiInjuryCause
    {
        string _InjuryCause;
        [DataMember(Name = "InjuryCause")]
        public string InjuryCause
        {
            get { return _InjuryCause; }
            set { _InjuryCause = value; }
        }
    }
}
