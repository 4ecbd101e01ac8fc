/*
 * Plain property bags describing a player's injury in several shapes, with no attributes,
 * validation or behaviour. InjuryWeb is the full record: scalar codes, string arrays with similar
 * names, and a list of InjuryLocations entries. InjuryWeb1 repeats those fields without the list
 * and adds text fields beside the codes. InjuryWeb2 is a compact subset where the array-named
 * members are single strings. GameTeamPlayer pairs team and player codes with names.
 */
using System.Collections.Generic;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Every member is a string, string array, bool or list, so nothing here checks that a code
    /// exists or that fields agree with each other.
    /// </summary>
    public class InjuryWeb
    {
        public string InjuryCode { get; set; }
        public string GameCode { get; set; }
        public string TeamCode { get; set; }
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
        /// <summary>
        /// Dates are plain strings, so this class enforces no format; whoever reads or writes them
        /// decides how they are parsed.
        /// </summary>
        public string DateOfAssessment { get; set; }
        public string OnSetDate { get; set; }
        public string OnSetType { get; set; }
        public string InjuryName { get; set; }
        public string ChiefCompliant { get; set; }
        /// <summary>
        /// Vas is held as a string, so no numeric range is checked here.
        /// </summary>
        public string Vas { get; set; }
        public string InjuaryOccuranceCode { get; set; }
        public string InjuaryOccuranceSubCode { get; set; }
        public string InjuryLocationCode { get; set; }
        public string InjurySiteCode { get; set; }
        public string InjurySideCode { get; set; }
        public string InjuryTypeCode { get; set; }
        public string InjuryCauseCode { get; set; }
        public string ExpertOptionTakenCode { get; set; }
        public string XRaysName { get; set; }
        public string CTScansName { get; set; }



        public string MriScansName { get; set; }
        public string BloodTestName { get; set; }
        public string ExpectedDateOfRecovery { get; set; }
        public string CreatedBy { get; set; }
        public string ClientCode { get; set; }
        /// <summary>
        /// Message and Status return the outcome of an operation with the record, like the same
        /// pair on AssociationMaster_DC.
        /// </summary>
        public string Message { get; set; }
        public bool Status { get; set; }
        public string InjuryLocationSubCode { get; set; }

        /// <summary>
        /// This property and InjuryLocationCode differ only in spelling and are separate; setting
        /// one leaves the other unchanged.
        /// </summary>
        public string InjuaryLocationCode { get; set; }
        /// <summary>
        /// Array properties default to null, and nothing here initialises them, so readers must
        /// handle null as well as empty arrays.
        /// </summary>
        public string[] InjuryTypeCode1 { get; set; }
        public string[] InjuryLocationSubCode1 { get; set; }
        public string[] InjurySite1 { get; set; }

        public string[] InjurySide1 { get; set; }
        public string MultiInjury { get; set; }
        public string[] InjuryCaseCode1 { get; set; }

        /// <summary>
        /// The list is also null until assigned; each InjuryLocations entry carries its own
        /// InjuryCode beside the location and site codes.
        /// </summary>
        public List<InjuryLocations> lstInjuryLocations { get; set; }
    }

    public class InjuryWeb1
    {
        public string InjuryCode { get; set; }
        public string GameCode { get; set; }
        public string TeamCode { get; set; }
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
        public string DateOfAssessment { get; set; }
        public string OnSetDate { get; set; }
        public string OnSetType { get; set; }
        public string InjuryName { get; set; }
        public string ChiefCompliant { get; set; }
        public string Vas { get; set; }
        public string InjuaryOccuranceCode { get; set; }
        public string InjuaryOccuranceSubCode { get; set; }
        public string InjuryLocationCode { get; set; }
        public string InjurySiteCode { get; set; }
        public string InjurySideCode { get; set; }
        public string InjuryTypeCode { get; set; }
        public string InjuryCauseCode { get; set; }
        public string ExpertOptionTakenCode { get; set; }
        public string XRaysName { get; set; }
        public string CTScansName { get; set; }
        public string MriScansName { get; set; }
        public string BloodTestName { get; set; }
        public string ExpectedDateOfRecovery { get; set; }
        public string CreatedBy { get; set; }
        public string ClientCode { get; set; }
        public string Message { get; set; }
        public bool Status { get; set; }
        public string InjuryLocationSubCode { get; set; }

        public string InjuaryLocationCode { get; set; }
        public string[] InjuryTypeCode1 { get; set; }
        public string[] InjuryLocationSubCode1 { get; set; }
        public string[] InjurySite1 { get; set; }
        public string[] InjurySide1 { get; set; }
        public string MultiInjury { get; set; }
        public string[] InjuryCaseCode1 { get; set; }

        /// <summary>
        /// These text fields are independent of the matching code fields above; nothing keeps the
        /// two in step.
        /// </summary>
        public string InjuryLocation { get; set; }
        public string InjurySite { get; set; }
        public string InjurySide { get; set; }
        public string InjuryType { get; set; }
        public string InjuryCause { get; set; }
    }

    /// <summary>
    /// The array-named members here are single strings, so a value moving to or from InjuryWeb
    /// cannot be assigned directly and must be converted by the caller.
    /// </summary>
    public class InjuryWeb2
    {
        public string InjuryCode { get; set; }
        public string PlayerCode { get; set; }
        public string InjuryName { get; set; }
        public string ClientCode { get; set; }
        public string Message { get; set; }
        public bool Status { get; set; }
        public string InjuryTypeCode1 { get; set; }
        public string InjuryLocationSubCode1 { get; set; }
        public string InjurySite1 { get; set; }
        public string InjurySide1 { get; set; }

        public string InjuryCaseCode1 { get; set; }
    }

    public class GameTeamPlayer
    {
        public string TeamCode { get; set; }
        public string TeamName { get; set; }
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
    }

    /// <summary>
    /// One location and site code pair tied to an injury code, used as the element type of
    /// InjuryWeb.lstInjuryLocations.
    /// </summary>
    public class InjuryLocations
    {
        public string InjuryCode { get; set; }
        public string InjuryLocationCode { get; set; }
        public string InjurySiteCode { get; set; }
    }
}
