/*
 * A flat record that mixes program, exercise, player, media and parameter fields in one object.
 * Nothing here ties these fields together, so a caller may fill any subset of them. Every property
 * is a plain get/set over a private field, and no code checks that related fields agree.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    public class Program
    {
        private String _ProgramExerciseCode;
        private String _ProgramCode;
        private String _ClientCode;
        private String _Modulecode;
        private String _ExerciseCode;
        private String _Title;
        private String _PlayerCode;
        private String _PlayerName;
        /// <summary>
        /// These lists of codes sit beside the single ExerciseCode and PlayerCode, so one object
        /// can carry many codes at once. Nothing keeps the single value and the lists in agreement.
        /// </summary>
        private List<String> _ExerciseCodes;
        private List<String> _PlayerCodes;
        private String _ProgramName;
        private String _CreatedBy;
        private String _RoleCode;
        private String _Userreferencecode;
        private String _Exercisename;
        private String _Instructions;
        private String _Photopath;
        private String _Videopath;
        private String _Documentpath;
        private String _PhotoName;
        private String _VideoName;
        private String _DocumentName;
        private String _Parametername;
        /// <summary>
        /// Paramvalue is text here while ParameterMaster.ParameterValue is decimal, so moving a
        /// value between the two needs an explicit conversion. Text such as "1.5" versus "1,5"
        /// parses differently depending on culture.
        /// </summary>
        private String _Paramvalue;
        private String _assignedby;
        public string ProgramExerciseCode { get => _ProgramExerciseCode; set => _ProgramExerciseCode = value; }
        public string ProgramCode { get => _ProgramCode; set => _ProgramCode = value; }
        public string ClientCode { get => _ClientCode; set => _ClientCode = value; }
        public string Modulecode { get => _Modulecode; set => _Modulecode = value; }
        public string ExerciseCode { get => _ExerciseCode; set => _ExerciseCode = value; }
        public string Title { get => _Title; set => _Title = value; }
        public string PlayerCode { get => _PlayerCode; set => _PlayerCode = value; }
        public string PlayerName { get => _PlayerName; set => _PlayerName = value; }
        public List<string> ExerciseCodes { get => _ExerciseCodes; set => _ExerciseCodes = value; }
        public List<string> PlayerCodes { get => _PlayerCodes; set => _PlayerCodes = value; }
        public string ProgramName { get => _ProgramName; set => _ProgramName = value; }
        public string CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        public string RoleCode { get => _RoleCode; set => _RoleCode = value; }
        public string Userreferencecode { get => _Userreferencecode; set => _Userreferencecode = value; }
        public string Exercisename { get => _Exercisename; set => _Exercisename = value; }
        public string Instructions { get => _Instructions; set => _Instructions = value; }
        public string Photopath { get => _Photopath; set => _Photopath = value; }
        public string Videopath { get => _Videopath; set => _Videopath = value; }
        public string Documentpath { get => _Documentpath; set => _Documentpath = value; }
        public string PhotoName { get => _PhotoName; set => _PhotoName = value; }
        public string VideoName { get => _VideoName; set => _VideoName = value; }
        public string DocumentName { get => _DocumentName; set => _DocumentName = value; }
        public string Parametername { get => _Parametername; set => _Parametername = value; }
        public string Paramvalue { get => _Paramvalue; set => _Paramvalue = value; }
        /// <summary>
        /// The lowercase name assignedby is the public property name as it stands, so any
        /// serializer that uses property names emits it in this casing.
        /// </summary>
        public string assignedby { get => _assignedby; set => _assignedby = value; }
    }
}
