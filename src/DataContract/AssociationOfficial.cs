/*
 * Defines the WCF data contracts used for association officials. There are separate request shapes
 * for inserting and updating an official assignment, a bundle of lookup lists (teams, official
 * types, specializations, registered members) for filling a form, and a wrapper around a list of
 * fetched official rows. The code members of the insert and update shapes line up with the code
 * fields of the lookup types, such as TeamCode in TeamAssociationOfficialMaster and
 * SpecializationCode in Specialization. No DataMember sets a Name, so each serialized element is
 * named after its C# property and renaming a property changes the wire contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Holds the same six codes and season as the update shape, plus CreatedBy. No Order is set, so
    /// DataContractSerializer writes members alphabetically and the differing declaration order
    /// between the two shapes has no effect on the wire.
    /// </summary>
    [DataContract]
    public class InsertAssociationOfficialMaster
    {
        [DataMember]
        public string AssociationMemberCode { get; set; }
        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string AssociationCode { get; set; }
        [DataMember]
        public string AssociationOfficialCode { get; set; }
        [DataMember]
        public string Season { get; set; }
        [DataMember]
        public string SpecializationCode { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
    }

    [DataContract]
    public class UpdateAssociationOfficialMaster
    {
        [DataMember]
        public string AssociationCode { get; set; }
        [DataMember]
        public string AssociationMemberCode { get; set; }
        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string AssociationOfficialCode { get; set; }
        [DataMember]
        public string SpecializationCode { get; set; }
        [DataMember]
        public string Season { get; set; }
    }
    [DataContract]
    public class FetchLoadAssociationOfficialMaster
    {
        /// <summary>
        /// The private backing fields carry no DataMember, so only the public properties are
        /// serialized. Each list stays null until a caller assigns it.
        /// </summary>
        private List<TeamAssociationOfficialMaster> teams;

        [DataMember]
        public List<TeamAssociationOfficialMaster> Teams
        {
            get { return teams; }
            set { teams = value; }
        }
        private List<AssociationOfficialType> associationOfficialTypes;

        [DataMember]
        public List<AssociationOfficialType> AssociationOfficialTypes
        {
            get { return associationOfficialTypes; }
            set { associationOfficialTypes = value; }
        }

        private List<Specialization> specialization;

        [DataMember]
        public List<Specialization> Specialization
        {
            get { return specialization; }
            set { specialization = value; }
        }

        private List<AssociationRegistration> associationRegistrations;

        [DataMember]
        public List<AssociationRegistration> AssociationRegistrations
        {
            get { return associationRegistrations; }
            set { associationRegistrations = value; }
        }


    }
    [DataContract]
    public class TeamAssociationOfficialMaster
    {
        [DataMember]
        public string TeamName { get; set; }
        [DataMember]
        public string TeamCode { get; set; }
    }
    [DataContract]
    public class AssociationOfficialType
    {

        [DataMember]
        public string AssociationOfficialCode { get; set; }
        [DataMember]
        public string AssociationOfficialName { get; set; }
    }

    [DataContract]
    public class Specialization
    {
        [DataMember]
        public string SpecializationCode { get; set; }
        [DataMember]
        public string SpecializationName { get; set; }
    }

    [DataContract]
    public class FetchAssociationOfficialMasters
    {
        /// <summary>
        /// The DataMember attribute at the end of this line applies to the property below, not to
        /// this field. The element is therefore named fetchAssociationOfficialMasters, in lower
        /// camel case.
        /// </summary>
        List<FetchAssociationOfficialMaster> fetchAssociationOfficialMasterList; [DataMember]
        public List<FetchAssociationOfficialMaster> fetchAssociationOfficialMasters

        {
            get { return fetchAssociationOfficialMasterList; }
            set { fetchAssociationOfficialMasterList = value; }
        }


    }
    /// <summary>
    /// The string member AssociationOfficialType here is unrelated to the AssociationOfficialType
    /// class and holds a plain string value.
    /// </summary>
    [DataContract]
    public class FetchAssociationOfficialMaster
    {

        [DataMember]
        public string AssociationCode { get; set; }
        [DataMember]
        public string AssociationMemberCode { get; set; }
        [DataMember]
        public string AssociationMemberName { get; set; }
        [DataMember]
        public string TeamCode { get; set; }
        [DataMember]
        public string TeamName { get; set; }
        [DataMember]
        public string AssociationOfficialType { get; set; }
        [DataMember]
        public string AssociationOfficialCode { get; set; }
        [DataMember]
        public string Season { get; set; }
        [DataMember]
        public string Speciazation { get; set; }
        [DataMember]
        public string SpecializationCode { get; set; }
    }


    /// <summary>
    /// Has no DataContract attribute. DataContractSerializer then treats it as a plain type and
    /// serializes all its public read-write properties, here status and Message.
    /// </summary>
    public class Status
    {

        public bool status { get; set; }
        public string Message { get; set; }
    }

    [DataContract]
    public class AssociationRegistration
    {
        [DataMember]
        public string AssociationMemberCode { get; set; }
        [DataMember]
        public string AssociationMemberName { get; set; }
    }
}
