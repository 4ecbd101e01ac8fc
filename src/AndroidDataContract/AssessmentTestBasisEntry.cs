/*
 * Declares four data contracts that a data-contract serializer turns to and from the wire. One is
 * a wide assessment-entry row of codes, trial readings and per-trial left/right/central decimal
 * readings; the other three are small rows linking an athlete or a staff code to a team, and a
 * role list. None of the types holds logic: each public property reads and writes one private
 * backing field, and the wire name of every member is fixed by its DataMember Name argument. All
 * identifiers, dates and flags travel as strings, so parsing and validation happen in whatever
 * code fills or reads these objects. The types share no state and need no call order.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.AndroidDataContract
{ 
    #region Assessmenttestbasis

    /// <summary>
    /// Opting in with DataContract means only members marked DataMember are serialized, so a new
    /// property here stays off the wire until it gets the attribute. Without an Order argument the
    /// serializer emits members in alphabetical order rather than declaration order, so the XML
    /// sequence differs from the listing below.
    /// </summary>
    [DataContract]
    public  class AssessmentTestBasis_AssesssmentEnty
    {
        /// <summary>
        /// Backing fields carry no attribute and are never serialized directly; the properties
        /// below expose them. Strings default to null, and a null property goes out as an explicit
        /// nil element rather than being dropped.
        /// </summary>
        string _Clientcode;
        string _Assessmententrycode;
        string _Modulecode;
        string _Assessmentcode;
        string _Assessmenttestcode;
        string _Assessmenttesttypecode;
        string _Assessmenttesttypescreencode;
        string _Version;
        string _Assessor;
        string _Playercode;
        /// <summary>
        /// Held as a string, so no date format is enforced here: whatever text the sender puts in
        /// is stored and returned unchanged, and any comparison or sorting on it is textual.
        /// </summary>
        string _Assessmententrydate;
        string _Left;
        string _Right;
        string _Central;
        /// <summary>
        /// The nine trial slots are free text with no numeric check, unlike the decimal readings
        /// further down, so a value such as "12.5" stays a string until a consumer converts it.
        /// </summary>
        string _Trial1;
        string _Trial2;
        string _Trial3;
        string _Trial4;
        string _Trial5;
        string _Trial6;
        string _Trial7;
        string _Trial8;
        string _Trial9;
        string _Value;
        string _Remarks;
        string _Inference;
        string _Units;
        string _Description;
        /// <summary>
        /// The audit fields below repeat in every contract in this document, again as plain strings
        /// with no format or status values checked.
        /// </summary>
        string _Recordstatus;
        string _Createdby;
        string _Createddate;
        string _Modifiedby;
        string _Modifieddate;
        string _isIgnored;
        /// <summary>
        /// Decimal fields default to 0, so a reading that was never set serializes as 0 and cannot
        /// be told apart from a measured zero. The serializer does not run constructors when it
        /// creates instances, so a field initializer added here would not apply to deserialized
        /// objects.
        /// </summary>
        decimal leftone;
        decimal rightone;
        decimal centraltrialone;
        decimal lefttwo;
        /// <summary>
        /// This field backs Right2; the wire name comes from the property's DataMember Name, so
        /// renaming the field leaves the payload unchanged.
        /// </summary>
        decimal rightwo;
        decimal centraltrialtwo;
        decimal leftthree;
        decimal rightthree;
        decimal centraltrialthree;
        decimal leftfour;
        decimal rightfour;
        decimal centraltrialfour;
        decimal leftfive;
        decimal rightfive;
        decimal centraltrialfive;
        decimal leftsix;
        decimal rightsix;
        decimal centraltrialsix;
        decimal leftseven;
        decimal rightseven;
        decimal centraltrialseven;
        decimal lefteight;
        decimal righteight;
        decimal centraltrialeight;
        decimal leftnine;
        decimal rightnine;
        decimal centraltrialnine;

        /// <summary>
        /// The Name argument pins the wire element name, so the property can be renamed in code
        /// without breaking clients, while editing the Name string changes the contract every
        /// sender and receiver must match.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        [DataMember(Name = "Assessmententrycode")]
        public string Assessmententrycode
        {
            get { return _Assessmententrycode; }
            set { _Assessmententrycode = value; }
        }
        [DataMember(Name = "Modulecode")]
        public string Modulecode
        {
            get { return _Modulecode; }
            set { _Modulecode = value; }
        }
        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode
        {
            get { return _Assessmentcode; }
            set { _Assessmentcode = value; }
        }
        [DataMember(Name = "Assessmenttestcode")]
        public string Assessmenttestcode
        {
            get { return _Assessmenttestcode; }
            set { _Assessmenttestcode = value; }
        }
        [DataMember(Name = "Assessmenttesttypecode")]
        public string Assessmenttesttypecode
        {
            get { return _Assessmenttesttypecode; }
            set { _Assessmenttesttypecode = value; }
        }
        [DataMember(Name = "Assessmenttesttypescreencode")]
        public string Assessmenttesttypescreencode
        {
            get { return _Assessmenttesttypescreencode; }
            set { _Assessmenttesttypescreencode = value; }
        }
        [DataMember(Name = "Version")]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        [DataMember(Name = "Assessor")]
        public string Assessor
        {
            get { return _Assessor; }
            set { _Assessor = value; }
        }
        [DataMember(Name = "Playercode")]
        public string Playercode
        {
            get { return _Playercode; }
            set { _Playercode = value; }
        }
        [DataMember(Name = "Assessmententrydate")]
        public string Assessmententrydate
        {
            get { return _Assessmententrydate; }
            set { _Assessmententrydate = value; }
        }
        /// <summary>
        /// These three string readings sit alongside the numbered decimal Left1 to Central9
        /// members; nothing in this class derives one set from the other, so a caller must fill
        /// each set it needs.
        /// </summary>
        [DataMember(Name = "Left")]
        public string Left
        {
            get { return _Left; }
            set { _Left = value; }
        }
        [DataMember(Name = "Right")]
        public string Right
        {
            get { return _Right; }
            set { _Right = value; }
        }
        [DataMember(Name = "Central")]
        public string Central
        {
            get { return _Central; }
            set { _Central = value; }
        }
        /// <summary>
        /// Trial1 to Trial9 are independent properties rather than a collection, so a tenth trial
        /// would need a new field, property and DataMember name of its own.
        /// </summary>
        [DataMember(Name = "Trial1")]
        public string Trial1
        {
            get { return _Trial1; }
            set { _Trial1 = value; }
        }
        [DataMember(Name = "Trial2")]
        public string Trial2
        {
            get { return _Trial2; }
            set { _Trial2 = value; }
        }
        [DataMember(Name = "Trial3")]
        public string Trial3
        {
            get { return _Trial3; }
            set { _Trial3 = value; }
        }
        [DataMember(Name = "Trial4")]
        public string Trial4
        {
            get { return _Trial4; }
            set { _Trial4 = value; }
        }
        [DataMember(Name = "Trial5")]
        public string Trial5
        {
            get { return _Trial5; }
            set { _Trial5 = value; }
        }
        [DataMember(Name = "Trial6")]
        public string Trial6
        {
            get { return _Trial6; }
            set { _Trial6 = value; }
        }
        [DataMember(Name = "Trial7")]
        public string Trial7
        {
            get { return _Trial7; }
            set { _Trial7 = value; }
        }
        [DataMember(Name = "Trial8")]
        public string Trial8
        {
            get { return _Trial8; }
            set { _Trial8 = value; }
        }
        [DataMember(Name = "Trial9")]
        public string Trial9
        {
            get { return _Trial9; }
            set { _Trial9 = value; }
        }
        /// <summary>
        /// Value, Units and Inference are separate strings; this class does not combine or check
        /// them against each other, so a value with a missing unit passes through as sent.
        /// </summary>
        [DataMember(Name = "Value")]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        [DataMember(Name = "Remarks")]
        public string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        [DataMember(Name = "Inference")]
        public string Inference
        {
            get { return _Inference; }
            set { _Inference = value; }
        }
        [DataMember(Name = "Units")]
        public string Units
        {
            get { return _Units; }
            set { _Units = value; }
        }
        [DataMember(Name = "Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }

        /// <summary>
        /// The lower-case wire name "isIgnored" is kept by the Name argument. The flag is a string,
        /// so its accepted values, for example a true/false word or a digit, are not checked here.
        /// </summary>
        [DataMember(Name = "isIgnored")]
        public string isIgnored
        {
            get { return _isIgnored; }
            set { _isIgnored = value; }
        }

        /// <summary>
        /// DataMember leaves IsRequired false, so a payload without Left1 still deserializes and
        /// the property keeps its default of 0. Each decimal keeps the full decimal precision
        /// through serialization, unlike a float.
        /// </summary>
        [DataMember(Name = "Left1")]
        public decimal Left1
        {
            get { return leftone; }
            set { leftone = value; }
        }

        [DataMember(Name = "Right1")]
        public decimal Right1
        {
            get { return rightone; }
            set { rightone = value; }
        }
        [DataMember(Name = "Central1")]
        public decimal Central1
        {
            get { return centraltrialone; }
            set { centraltrialone = value; }
        }

        /// <summary>
        /// Each trial number from 1 to 9 has the same Left, Right and Central triple; keeping the
        /// numeric suffix in the Name strings consistent is what lets a client map trial n to its
        /// three readings.
        /// </summary>
        [DataMember(Name = "Left2")]
        public decimal Left2
        {
            get { return lefttwo; }
            set { lefttwo = value; }
        }
        [DataMember(Name = "Right2")]
        public decimal Right2
        {
            get { return rightwo; }
            set { rightwo = value; }
        }
        [DataMember(Name = "Central2")]
        public decimal Central2
        {
            get { return centraltrialtwo; }
            set { centraltrialtwo = value; }
        }
        [DataMember(Name = "Left3")]
        public decimal Left3
        {
            get { return leftthree; }
            set { leftthree = value; }
        }
        [DataMember(Name = "Right3")]
        public decimal Right3
        {
            get { return rightthree; }
            set { rightthree = value; }
        }
        [DataMember(Name = "Central3")]
        public decimal Central3
        {
            get { return centraltrialthree; }
            set { centraltrialthree = value; }
        }
        [DataMember(Name = "Left4")]
        public decimal Left4
        {
            get { return leftfour; }
            set { leftfour = value; }
        }

        /// <summary>
        /// Right4 follows the same pattern as the other readings: a pass-through to its field with
        /// 0 as the unset value.
        /// </summary>
        [DataMember(Name = "Right4")]
        public decimal Right4
        {
            get { return rightfour; }
            set { rightfour = value; }
        }
        [DataMember(Name = "Central4")]
        public decimal Central4
        {
            get { return centraltrialfour; }
            set { centraltrialfour = value; }
        }

        [DataMember(Name = "Left5")]
        public decimal Left5
        {
            get { return leftfive; }
            set { leftfive = value; }
        }
        [DataMember(Name = "Right5")]
        public decimal Right5
        {
            get { return rightfive; }
            set { rightfive = value; }
        }
        [DataMember(Name = "Central5")]
        public decimal Central5
        {
            get { return centraltrialfive; }
            set { centraltrialfive = value; }
        }
        [DataMember(Name = "Left6")]
        public decimal Left6
        {
            get { return leftsix; }
            set { leftsix = value; }
        }
        [DataMember(Name = "Right6")]
        public decimal Right6
        {
            get { return rightsix; }
            set { rightsix = value; }
        }
        [DataMember(Name = "Central6")]
        public decimal Central6
        {
            get { return centraltrialsix; }
            set { centraltrialsix = value; }
        }
        [DataMember(Name = "Left7")]
        public decimal Left7
        {
            get { return leftseven; }
            set { leftseven = value; }
        }
        [DataMember(Name = "Right7")]
        public decimal Right7
        {
            get { return rightseven; }
            set { rightseven = value; }
        }
        [DataMember(Name = "Central7")]
        public decimal Central7
        {
            get { return centraltrialseven; }
            set { centraltrialseven = value; }
        }
        [DataMember(Name = "Left8")]
        public decimal Left8
        {
            get { return lefteight; }
            set { lefteight = value; }
        }
        [DataMember(Name = "Right8")]
        public decimal Right8
        {
            get { return righteight; }
            set { righteight = value; }
        }
        [DataMember(Name = "Central8")]
        public decimal Central8
        {
            get { return centraltrialeight; }
            set { centraltrialeight = value; }
        }
        [DataMember(Name = "Left9")]
        public decimal Left9
        {
            get { return leftnine; }
            set { leftnine = value; }
        }
        [DataMember(Name = "Right9")]
        public decimal Right9
        {
            get { return rightnine; }
            set { rightnine = value; }
        }
        /// <summary>
        /// Central9 closes the ninth triple; there is no count member, so how many trials hold real
        /// data is not recorded in this type.
        /// </summary>
        [DataMember(Name = "Central9")]
        public decimal Central9
        {
            get { return centraltrialnine; }
            set { centraltrialnine = value; }
        }

    }

    /// <summary>
    /// Pairs an athlete code with a team code under a client code, with the shared audit fields.
    /// Nothing here prevents two entries with the same athlete and team; uniqueness, if any, is up
    /// to the code that stores these rows.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_ATHLETEINFOTEAM
    {
        string _Clientcode;
        /// <summary>
        /// Athletecode is the wire name here, while the assessment entry row uses Playercode;
        /// mapping between the two is left to consumers.
        /// </summary>
        string _Athletecode;
        string _Teamcode;
        string _Recordstatus;
        string _Createdby;
        string _Createddate;
        string _Modifiedby;
        string _Modifieddate;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        [DataMember(Name = "Athletecode")]
        public string Athletecode
        {
            get { return _Athletecode; }
            set { _Athletecode = value; }
        }
        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get { return _Teamcode; }
            set { _Teamcode = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
    }
    /// <summary>
    /// Same shape as the athlete-team row, but the member being linked to a team is exposed under
    /// the generic wire name "Code", so callers must know from context which kind of code it
    /// carries.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_SUPPORTSTAFFTEAMS
    {
        string _Clientcode;
        string _Code;
        string _Teamcode;
        string _Recordstatus;
        string _Createdby;
        string _Createddate;
        string _Modifiedby;
        string _Modifieddate;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        /// <summary>
        /// Renaming this property is safe for the wire as long as Name stays "Code".
        /// </summary>
        [DataMember(Name = "Code")]
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        [DataMember(Name = "Teamcode")]
        public string Teamcode
        {
            get { return _Teamcode; }
            set { _Teamcode = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
    }
    /// <summary>
    /// Role list row carrying a role code, its display text and a selection flag, again with the
    /// shared audit fields and no logic.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_ROLEMASTER
    {
        string _Clientcode;
        string _Rolecode;
        string _Role;
        string _Ischecked;
        string _Recordstatus;
        string _Createdby;
        string _Createddate;
        string _Modifiedby;
        string _Modifieddate;
        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }
        [DataMember(Name = "Rolecode")]
        public string Rolecode
        {
            get { return _Rolecode; }
            set { _Rolecode = value; }
        }
        [DataMember(Name = "Role")]
        public string Role
        {
            get { return _Role; }
            set { _Role = value; }
        }
        /// <summary>
        /// Ischecked is a string rather than a bool, so a client may send any text; converting it
        /// to a checked state and rejecting odd values is left to the code that reads it.
        /// </summary>
        [DataMember(Name = "Ischecked")]
        public string Ischecked
        {
            get { return _Ischecked; }
            set { _Ischecked = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        /// <summary>
        /// Like the other date fields, Modifieddate is stored and returned exactly as sent, with no
        /// parsing, time-zone handling or ordering check against Createddate.
        /// </summary>
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
    }

    #endregion
}
