/*
 * Defines the shapes exchanged for illness records. illnessWeb is an aggregate holding lookup
 * lists (game types, affected systems, main symptoms, causes, teams, players), a list of
 * illnessWebCrud records, and a Message/Status reply pair. illnessWebCrud is one flat record whose
 * dates are kept as strings. All lists are auto-properties with no initializer, so they are null
 * until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// The same object can carry lookup data, the records themselves and a result message. Only the
    /// lists a caller assigns are non-null.
    /// </summary>
    public class illnessWeb
    {
        public string ClientCode { get; set; }
        public List<GameTypeWeb> GameTypeWebs { get; set; }
        public List<AffectedSystemWeb> AffectedSystemWebs { get; set; }
        public List<MainSymptomWeb> MainSymptomWebs { get; set; }
        public List<CauseOfIllness> CauseOfIllnesss { get; set; }
        public List<illnessWebCrud> illnessWebCruds { get; set; }
        public List<GameTeamPlayer> Players { get; set; }
        public List<IllnessTeams> Teams { get; set; }
        public string IllnessCode { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Status is a bool and defaults to false until set.
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// Userreferencecode is the only member here with an explicit backing field and a
        /// [DataMember] attribute. The class itself has no [DataContract].
        /// </summary>
        string _Userreferencecode;
        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode
        {
            get { return _Userreferencecode; }
            set { _Userreferencecode = value; }
        }
    }
    /// <summary>
    /// Players and Teams share the element type GameTeamPlayer. Its members are not defined here.
    /// </summary>
    public class GameTypeWeb
    {
        public string GameCode { get; set; }
        public string GameName { get; set; }
        public string ClientCode { get; set; }
        public List<GameTeamPlayer> Players { get; set; }
        public List<GameTeamPlayer> Teams { get; set; }
        public string Message { get; set; }
        public bool Status { get; set; }
    }
    public class IllnessTeams
    {
        public string TeamCode { get; set; }
        public string TeamName { get; set; }
    }
    public class AffectedSystemWeb
    {
        public string AffectedSystemCode { get; set; }
        public string AffectedSystemName { get; set; }
    }

    public class MainSymptomWeb
    {
        public string MainSymptomCode { get; set; }
        public string MainSymptomName { get; set; }
    }
    public class CauseOfIllness
    {
        public string CauseOfIllnessCode { get; set; }
        public string CauseOfIllnessName { get; set; }
    }
    /// <summary>
    /// One illness entry, linking client, user reference, game, team and player codes to the
    /// illness details.
    /// </summary>
    public class illnessWebCrud
    {
        public string ClientCode { get; set; }
        public string Userreferencecode { get; set; }
        public string IllnessCode { get; set; }
        public string GameCode { get; set; }
        public string TeamCode { get; set; }
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
        /// <summary>
        /// DateofOnset and ExpectedDateofRecovery are plain strings, with no parsing or ordering
        /// check.
        /// </summary>
        public string DateofOnset { get; set; }
        public string IllnessName { get; set; }
        public string ChiefCompliant { get; set; }
        public string AffectedSystem { get; set; }
        /// <summary>
        /// MainSymptom and Causeofillness are single strings, while MainSymptom1 and
        /// Causeofillness1 are lists. Both forms exist side by side, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public string MainSymptom { get; set; }
        public string Causeofillness { get; set; }
        public List<string> MainSymptom1 { get; set; }
        public List<string> Causeofillness1 { get; set; }
        public string ExpertOpinionTaken { get; set; }
        public string RecurrentIllness { get; set; }
        public string IllnessType { get; set; }
        public string XRaysName { get; set; }
        public string CTScansName { get; set; }
        public string MriScansName { get; set; }
        public string BloodTestName { get; set; }
        public string ExpectedDateofRecovery { get; set; }
        public string MultiIllness { get; set; }
        public string CreatedBy { get; set; }
        public bool Status { get; set; }
    }
}
