/*
 * Defines the shapes of an injury-related message. ListInjuryWeb gathers many lists of
 * code-and-description records along with a Status flag, a Message and a location string, and the
 * small classes below are the record types held in several of those lists. There is no logic here:
 * a data contract serializer reads and writes every [DataMember] property. No Name is given on any
 * member, so each C# member name is also its wire name, and renaming a property changes the
 * serialized format.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// None of the lists is initialized, so each one is null until a caller assigns it. A sender
    /// that fills only some lists sends the rest as null, and readers must check for null before
    /// iterating. Some lists share an element type, such as lstInjuryLocation and
    /// lstInjuryLocation1, or Players and Teams, so only the member name tells them apart.
    /// </summary>
    [DataContract]
    public class ListInjuryWeb
    {
        [DataMember]
        public List<InjurySite1> lstInjurySite
        {
            get; set;
        }
        [DataMember]
        public List<InjurySide1> lstInjurySide
        {
            get; set;
        }
        [DataMember]
        public List<InjuryCase> lstInjuryCase
        {
            get; set;
        }
        [DataMember]
        public List<InjuryType> lstInjuryType
        {
            get; set;
        }
        [DataMember]
        public List<GameInjury> lstGameInjury
        {
            get; set;
        }
        [DataMember]
        public List<InjuryLocation> lstInjuryLocation
        {
            get; set;
        }

        [DataMember]
        public List<InjuryOccurance> lstInjuryOccurance
        {
            get; set;
        }

        [DataMember]
        public List<InjuryWeb> InjuryWebs
        {
            get; set;
        }
        [DataMember]
        public List<InjuryWeb1> InjuryWebs1
        {
            get; set;
        }
        [DataMember]
        public List<InjuryWeb2> InjuryWebs2
        {
            get; set;
        }
        [DataMember]
        public List<GameTeamPlayer> Players
        {
            get; set;
        }
        [DataMember]
        public List<GameTeamPlayer> Teams
        {
            get; set;
        }
        /// <summary>
        /// Status defaults to false and Message to null when not set, because neither auto-property
        /// has an initializer.
        /// </summary>
        [DataMember]
        public bool Status
        {
            get; set;
        }
        [DataMember]
        public string Message
        {
            get; set;
        }
        /// <summary>
        /// The wire name is the lowercase "location", exactly as written, and data contract names
        /// are case-sensitive.
        /// </summary>
        [DataMember]
        public string location
        {
            get; set;
        }
        [DataMember]
        public List<InjuryLocation2> lstInjuryLocation2
        {
            get; set;
        }
        [DataMember]
        public List<InjuryLocation> lstInjuryLocation1
        {
            get; set;
        }
        [DataMember]
        public List<InjuryType> lstInjuryType1
        {
            get; set;
        }
        [DataMember]
        public List<InjurySite1> lstInjurySite1
        {
            get; set;
        }
        [DataMember]
        public List<InjurySide1> lstInjurySide1
        {
            get; set;
        }
        [DataMember]
        public List<InjuryLocations> lstInjuryLocations
        {
            get; set;
        }
    }
    /// <summary>
    /// Every member is a plain string with no checks, so codes and names arrive exactly as the
    /// sender wrote them, possibly null or empty.
    /// </summary>
    [DataContract]
    public class InjurySite1
    {
        [DataMember]
        public string InjurySite { get; set; }
        [DataMember]
        public string InjurySiteName1 { get; set; }
        [DataMember]
        public string InjurySiteCode { get; set; }
    }
    [DataContract]
    public class InjurySide1
    {
        [DataMember]
        public string InjurySide { get; set; }
        [DataMember]
        public string InjurySideName1 { get; set; }
        [DataMember]
        public string InjurySideCode { get; set; }
    }
    [DataContract]
    public class InjuryCase
    {
        [DataMember]
        public string InjuryCaseCode { get; set; }
        [DataMember]
        public string InjuryCaseName { get; set; }
    }
    [DataContract]
    public class InjuryType
    {
        [DataMember]
        public string InjuryTypeCode { get; set; }
        [DataMember]
        public string InjuryTypeName { get; set; }
    }
    [DataContract]
    public class GameInjury
    {
        [DataMember]
        public string GameCode { get; set; }
        [DataMember]
        public string GameName { get; set; }
    }
    /// <summary>
    /// Unlike InjuryLocation, this type has InjuryLocationCode1 in place of InjuryLocationCode and
    /// has no sub-code. The two are distinct types, so a record of one cannot go into a list typed
    /// for the other.
    /// </summary>
    [DataContract]
    public class InjuryLocation2
    {
        [DataMember]
        public string MetaSubcode { get; set; }
        [DataMember]
        public string MetaSubCodeDescription { get; set; }
        [DataMember]
        public string InjuryLocationCode1 { get; set; }
    }
    [DataContract]
    public class InjuryLocation
    {
        [DataMember]
        public string MetaSubcode { get; set; }
        [DataMember]
        public string MetaSubCodeDescription { get; set; }
        [DataMember]
        public string InjuryLocationCode { get; set; }
        [DataMember]
        public string InjuryLocationSubCode { get; set; }
    }
    [DataContract]
    public class InjuryOccurance
    {
        /// <summary>
        /// Here the name is MetaSubCode with a capital C, while the location types use MetaSubcode.
        /// Since member names are wire names, these serialize under different element names.
        /// </summary>
        [DataMember]
        public string MetaSubCode { get; set; }
        [DataMember]
        public string MetaSubCodeDescription { get; set; }
        [DataMember]
        public string InjuryOccuranceCode { get; set; }
    }
}
