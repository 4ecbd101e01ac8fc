/*
 * Defines five serializable shapes: assessment test setup, coaching KPIs, metadata lookups,
 * athlete details and assessment register entries. Each class is a plain property bag marked with
 * DataContract, so only members that carry DataMember are serialized. Each member's wire name
 * comes from its Name argument, not from the property identifier. Every member is a string, so no
 * conversion or validation happens here, and callers fill and read these objects on either side of
 * a data contract serializer.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Because no member sets Order, DataContractSerializer writes these members in alphabetical
    /// order of their wire names, not in declaration order.
    /// </summary>
    [DataContract()]
    public class AssessmentTestBasis_SC
    {
        /// <summary>
        /// Renaming the property leaves the wire format unchanged while Name stays the same, but
        /// changing Name breaks existing payloads because member matching is case sensitive.
        /// </summary>
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "Component")]
        public string Component { get; set; }
        [DataMember(Name = "Testname")]
        public string Testname { get; set; }
        [DataMember(Name = "Side")]
        public string Side { get; set; }
        /// <summary>
        /// The trial count travels as text, so a non-numeric value is accepted here and any parsing
        /// falls to whoever reads it.
        /// </summary>
        [DataMember(Name = "Nooftrials")]
        public string Nooftrials { get; set; }
        [DataMember(Name = "Units")]
        public string Units { get; set; }
        [DataMember(Name = "Scoreevaluation")]
        public string Scoreevaluation { get; set; }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }
        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }
        /// <summary>
        /// Dates are plain strings too, with no format enforced, so both ends must agree on one.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
    }

    /// <summary>
    /// This class shares the client, test code and audit members with the SC class but replaces the
    /// test details with a KPI and its description. The two classes are not related by inheritance,
    /// so a shared member added or renamed in one is not picked up by the other.
    /// </summary>
    [DataContract()]
    public class AssessmentTestBasis_COACHING
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        [DataMember(Name = "Kpi")]
        public string Kpi { get; set; }
        [DataMember(Name = "Description")]
        public string Description { get; set; }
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
    /// Unlike the other classes, this one has no client code, record status or audit members and
    /// carries only a metadata type and sub code with their descriptions and value.
    /// </summary>
    [DataContract()]
    public class AssessmentTestBasis_Metadata
    {
        [DataMember(Name = "Metasubcode")]
        public string Metasubcode { get; set; }
        [DataMember(Name = "Metadatatypecode")]
        public string Metadatatypecode { get; set; }
        [DataMember(Name = "Metadatatypedescription")]
        public string Metadatatypedescription { get; set; }
        [DataMember(Name = "Metasubcodedescription")]
        public string Metasubcodedescription { get; set; }
        [DataMember(Name = "Metasubcodevalue")]
        public string Metasubcodevalue { get; set; }
    }
    [DataContract()]
    public class AssessmentTestBasis_ATHLETEINFO
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Athletecode")]
        public string Athletecode { get; set; }
        /// <summary>
        /// Height and weight have no unit member here, unlike the test class, and the strings pass
        /// through as given.
        /// </summary>
        [DataMember(Name = "Height")]
        public string Height { get; set; }
        [DataMember(Name = "Weight")]
        public string Weight { get; set; }
        [DataMember(Name = "Allergies")]
        public string Allergies { get; set; }
        [DataMember(Name = "Orthotics")]
        public string Orthotics { get; set; }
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
    /// This class links an assessment to its module, test, test type and screen through code
    /// strings only. Members missing from an incoming payload stay null after deserialization
    /// because none is marked IsRequired.
    /// </summary>
    [DataContract()]
    public class AssessmentTestBasis_ASSESSMENTREGISTER
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }
        [DataMember(Name = "Assessmentregistercode")]
        public string Assessmentregistercode { get; set; }
        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }
        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode { get; set; }
        [DataMember(Name = "Assessmenttesttypescreencode")]
        public string Assessmenttesttypescreencode { get; set; }
        [DataMember(Name = "Assessmenttestcode")]
        public string Assessmenttestcode { get; set; }
        [DataMember(Name = "Assessmenttesttypecode")]
        public string Assessmenttesttypecode { get; set; }
        /// <summary>
        /// Version is a string, so comparing versions as text would order "10" before "9".
        /// </summary>
        [DataMember(Name = "Version")]
        public string Version { get; set; }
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
