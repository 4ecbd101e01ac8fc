/*
 * Plain data shapes for exercise programmes. ExerciseMaster holds its own ParameterMaster list,
 * and Program links exercises and players to a programme. ProgramList groups lists of all of these
 * with single-exercise fields and a Status and Message pair in one object. None of the classes
 * sets a default, so every member starts as null, false or zero.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    /// <summary>
    /// Every list property stays null until a caller assigns it. The single-exercise fields repeat
    /// those of ExerciseMaster instead of nesting one.
    /// </summary>
    public class ProgramList
    {
        public List<ParameterMaster> ParameterMasters { get; set; }
        public List<ExerciseMaster> ExerciseMasters { get; set; }
        public List<ProgramPlayer> ProgramPlayers { get; set; }
        public string ExerciseCode { get; set; }
        public string PhotoPath { get; set; }
        public string VideoPath { get; set; }
        public string ClientCode { get; set; }
        public string Title { get; set; }
        public string Instructions { get; set; }
        public List<Program> Programs { get;set; }
        /// <summary>
        /// Reuses the Program type, so each entry carries PlayerCode and PlayerName next to the
        /// programme and exercise fields.
        /// </summary>
        public List<Program> ProgramPlayerDetails { get; set; }
        public bool Status { get; set; }
        public string Message { get; set; }
    }

    public class ParameterMaster
    {
        public string ParameterCode { get;set;}
        public string ParameterName { get; set; }
        public int ParameterValue { get; set; }
        public string ClientCode { get; set; }
        public string CreatedBy { get; set; }

    }

    public class ExerciseMaster
    {
        public string ExerciseCode { get; set; }
        public string ClientCode { get;set;}
        public string Title { get; set; }
        public string Instructions { get;set;}
        public string PhotoPath { get;set;}
        public string VideoPath { get;set;}
        public List<ParameterMaster> ParameterMasters { get; set; }
        public string CreatedBy { get; set; }
    }

    public class Program
    {
        public string ProgramExerciseCode { get; set; }
        public string ProgramCode { get; set; }
        public string ClientCode { get; set; }
        public string ExerciseCode { get; set; }
        public string Title { get; set; }
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
        /// <summary>
        /// These lists sit beside the single ExerciseCode and PlayerCode values, and nothing here
        /// keeps the two forms in step.
        /// </summary>
        public List<string> ExerciseCodes { get; set; }
        public List<string> PlayerCodes { get; set; }
        public string ProgramName { get; set; }
        public string CreatedBy { get; set; }
    }

    public class ProgramPlayer
    {
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
    }

}
