/*
 * Declares seven data-contract classes that a data-contract serializer such as
 * DataContractSerializer or DataContractJsonSerializer writes and reads; only members marked
 * DataMember are serialized, under the key given by each Name. AssessmentTestBasis_Assessment and
 * AssessmentTestBasis_Session share Clientcode, Modulecode and Assessmentcode. The Session class
 * and the ROM, Special, MMT, GAINT and POSTURE classes share Clientcode and Testcode, but nothing
 * here enforces or resolves those links. Every class ends with the same five record-status and
 * audit properties. There are no constructors, logic or validation, so every value is passed
 * through as whatever text was sent.
 */
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{ 
  /// <summary>
  /// Each Name matches its property name exactly, so renaming a C# property leaves the wire key
  /// unchanged, while editing a Name string changes what every sender and reader must use.
  /// </summary>
  [DataContract]
    public class AssessmentTestBasis_Assessment
    {
        /// <summary>
        /// EmitDefaultValue is left at its default of true, so a null property is still written
        /// out, as a nil element or a JSON null, rather than omitted.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }
        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode { get; set; }
        [DataMember(Name = "Assessmentname")]
        public string Assessmentname { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        /// <summary>
        /// Dates are plain strings, so no format is checked or converted when serializing or
        /// deserializing; any text that arrives is kept as sent.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }


    /// <summary>
    /// Adds Testcode and Testname beneath an Assessmentcode; Testcode is the key that the five
    /// test-detail classes below repeat.
    /// </summary>
    [DataContract]
    public class AssessmentTestBasis_Session
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }
        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "Testname")]
        public string Testname { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }

    /// <summary>
    /// Minimumrange and Maximumrange are strings, so nothing checks that they are numeric or that
    /// the minimum is not above the maximum, and comparing them as text would put "10" before "9".
    /// </summary>
    [DataContract]

    public class AssessmentTestBasis_ROM
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "Joint")]
        public string Joint { get; set; }
        [DataMember(Name = "Movement")]
        public string Movement { get; set; }
        [DataMember(Name = "Side")]
        public string Side { get; set; }
        [DataMember(Name = "Minimumrange")]
        public string Minimumrange { get; set; }
        [DataMember(Name = "Maximumrange")]
        public string Maximumrange { get; set; }
        [DataMember(Name = "Unit")]
        public string Unit { get; set; }
        [DataMember(Name = "Inputtype")]
        public string Inputtype { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }

    /// <summary>
    /// Identifies a finding by Region and Testname rather than by Joint, and keeps a single
    /// free-text Result per side.
    /// </summary>
    [DataContract]

    public class AssessmentTestBasis_Special
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "Region")]
        public string Region { get; set; }
        [DataMember(Name = "Testname")]
        public string Testname { get; set; }
        [DataMember(Name = "Side")]
        public string Side { get; set; }
        [DataMember(Name = "Result")]
        public string Result { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }


    /// <summary>
    /// With no Order set on any DataMember, DataContractSerializer writes members alphabetically
    /// rather than in source order, so the blank line and grouping here have no effect on output.
    /// </summary>
    [DataContract]

    public class AssessmentTestBasis_MMT
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "Joint")]
        public string Joint { get; set; }
        [DataMember(Name = "Motion")]
        public string Motion { get; set; }
        [DataMember(Name = "Muscle")]
        public string Muscle { get; set; }
        [DataMember(Name = "Side")]
        public string Side { get; set; }
        [DataMember(Name = "Result")]
        public string Result { get; set; }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }

    }


    /// <summary>
    /// Units is a separate string beside Result, so a consumer has to read both to interpret a
    /// value.
    /// </summary>
    [DataContract]

    public class AssessmentTestBasis_GAINT
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "Plane")]
        public string Plane { get; set; }
        [DataMember(Name = "Testname")]
        public string Testname { get; set; }
        [DataMember(Name = "Side")]
        public string Side { get; set; }
        [DataMember(Name = "Units")]
        public string Units { get; set; }
        [DataMember(Name = "Result")]
        public string Result { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }


    /// <summary>
    /// Same shape as the GAINT class, with View and Region in place of Plane and Testname.
    /// </summary>
    [DataContract]

    public class AssessmentTestBasis_POSTURE
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "View")]
        public string View { get; set; }
        [DataMember(Name = "Region")]
        public string Region { get; set; }
        [DataMember(Name = "Side")]
        public string Side { get; set; }
        [DataMember(Name = "Units")]
        public string Units { get; set; }
        [DataMember(Name = "Result")]
        public string Result { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }
}
