/*
 * Defines the serialized request and response shapes for exercises. A single Excercises_DC carries
 * the caller's client, user and role codes, one exercise's identifiers, selected player codes and
 * a team code, lists of parameters, details, files, games, teams, players and programs, and a
 * Result string. The smaller types are flat rows, and their shared fields (Clientcode,
 * ExcerciseCode, gameCode, teamCode) are the only links between lists. No member sets a Name, so
 * each wire name is the C# member name, and renaming a member changes the contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Without Order arguments, DataContractSerializer writes these members alphabetically by name
    /// rather than in declaration order.
    /// </summary>
    [DataContract]
    public class Excercises_DC
    {
        [DataMember]
        public string Clientcode { get; set; }

        [DataMember]
        public string Createdby { get; set; }

        [DataMember]
        public string UserCode { get; set; }

        [DataMember]
        public string UserReferenceCode { get; set; }

        [DataMember]
        public string RoleCode { get; set; }

        [DataMember]
        public string ExcerciseCode { get; set; }

        [DataMember]
        public string ExcerciseName { get; set; }

        [DataMember]
        public string ProgramCode { get; set; }

        [DataMember]
        public string ProgramName { get; set; }

        /// <summary>
        /// OrderNo is an int here but a string in Excercise_Details, so values moving between the
        /// two types need conversion.
        /// </summary>
        [DataMember]
        public int OrderNo { get; set; }

        /// <summary>
        /// This is an array rather than a List, and it stays null when it is absent from the
        /// payload.
        /// </summary>
        [DataMember]
        public string[] playerCodes { get; set; }

        [DataMember]
        public string teamCode { get; set; }

        [DataMember]
        public List<Excercise_parameters> lstExcercise_Parameters;

        [DataMember]
        public List<Excercise_Details> lstExcercise_Details;

        [DataMember]
        public List<Excercise_filedetails> lstExcercise_filedetails;

        /// <summary>
        /// It differs from ProgramCode only in letter case and is serialized as a separate member
        /// with its own value.
        /// </summary>
        [DataMember]
        public string programCode { get; set; }

        [DataMember]
        public List<Excercise_game> lstExcercise_games;
        [DataMember]
        public List<Excercise_team> lstExcercise_teams;
        [DataMember]
        public List<Excercise_players> lstExcercise_players;

        [DataMember]
        public List<Excercise_programs> lstExcercise_programs;

        [DataMember]
        public string Result { get; set; }

    }

    [DataContract]
    public class Excercise_Details
    {
        [DataMember]
        public string Clientcode { get; set; }

        [DataMember]
        public string ExcerciseCode { get; set; }

        [DataMember]
        public string ExcerciseName { get; set; }

        [DataMember]
        public string Instruction { get; set; }

        [DataMember]
        public string OrderNo { get; set; }

        [DataMember]
        public string Createdby { get; set; }

        [DataMember]
        public string Createddate { get; set; }

        [DataMember]
        public string Modifiedby { get; set; }

        [DataMember]
        public string Modifieddate { get; set; }
    }

    [DataContract]
    public class Excercise_parameters
    {
        [DataMember]
        public string Clientcode { get; set; }

        [DataMember]
        public string ParameterCode { get; set; }

        [DataMember]
        public string ParameterName { get; set; }

        [DataMember]
        public string ExcerciseCode { get; set; }

        /// <summary>
        /// value and ActualValue are decimals, so an omitted one reads as 0 and cannot be told
        /// apart from a 0 that was sent.
        /// </summary>
        [DataMember]
        public decimal value { get; set; }

        [DataMember]
        public decimal ActualValue { get; set; }

        [DataMember]
        public string Createdby { get; set; }

        [DataMember]
        public string Createddate { get; set; }
        [DataMember]
        public string UserCode { get; set; }

        [DataMember]
        public string RoleCode { get; set; }
    }

    [DataContract]
    public class Excercise_filedetails
    {
        [DataMember]
        public string Clientcode { get; set; }

        [DataMember]
        public string Createdby { get; set; }

        [DataMember]
        public string ExcerciseCode { get; set; }

        [DataMember]
        public string FileType { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public string Decsription { get; set; }
    }

    [DataContract]
    public class Excercise_game
    {
        [DataMember]
        public string gameCode { get; set; }

        [DataMember]
        public string gameName { get; set; }
    }

    [DataContract]
    public class Excercise_team
    {
        [DataMember]
        public string gameCode { get; set; }

        [DataMember]
        public string teamCode { get; set; }

        [DataMember]
        public string teamName { get; set; }
    }

    /// <summary>
    /// Each player row carries both gameCode and teamCode, which match the code fields on
    /// Excercise_game and Excercise_team rows.
    /// </summary>
    [DataContract]
    public class Excercise_players
    {
        [DataMember]
        public string gameCode { get; set; }

        [DataMember]
        public string teamCode { get; set; }

        [DataMember]
        public string playerCode { get; set; }

        [DataMember]
        public string playerName { get; set; }
    }

    [DataContract]
    public class Excercise_programs
    {
        /// <summary>
        /// These members use lower camel case, so their wire names differ from the Pascal-case
        /// names used elsewhere in this file.
        /// </summary>
        [DataMember]
        public string programcode { get; set; }

        [DataMember]
        public string programName { get; set; }

        [DataMember]
        public string createdBy { get; set; }

        [DataMember]
        public string createdDate { get; set; }
    }
}
