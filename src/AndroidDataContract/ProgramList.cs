/*
 * Groups several kinds of data in one object: lists of parameters, exercises, players and Program
 * records, a few single exercise fields, a Status flag with a Message, a button name, and five
 * lists of untyped rows. Properties are plain get/set over private fields, and every list starts
 * as null until a caller assigns one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    public class ProgramList
    {
        private List<ParameterMaster> _ParameterMasters;
        private List<ExerciseMaster> _ExerciseMasters;
        private List<ProgramPlayer> _ProgramPlayers;
        /// <summary>
        /// Four lists share the element type Program. Which property a list sits in is the only
        /// thing that tells them apart, so filling the wrong one raises no error.
        /// </summary>
        private List<Program> _ProgramPlayersOnly;
        private List<Program> _ProgramDetails;
        private String _ExerciseCode;
        private String _PhotoPath;
        private String _VideoPath;
        private String _Modulecode;
        private String _ClientCode;
        private String _Title;
        private String _Instructions;
        private List<Program> _Programs;
        private List<Program> _ProgramPlayerDetails;
        /// <summary>
        /// Status defaults to false, so an unset object reads as false.
        /// </summary>
        private bool _Status;
        private String _Message;
        private String _ButtonName;
        /// <summary>
        /// Each element is an untyped object array, so the count and types of the values in a row
        /// are set by whoever fills it and must be cast back on read.
        /// </summary>
        private List<object[]> _objProgramName;
        private List<object[]> _objTitle;
        private List<object[]> _objParametername;
        private List<object[]> _objClientCode;
        private List<object[]> _objParametercode;
        public List<ParameterMaster> ParameterMasters { get => _ParameterMasters; set => _ParameterMasters = value; }
        public List<ExerciseMaster> ExerciseMasters { get => _ExerciseMasters; set => _ExerciseMasters = value; }
        public List<ProgramPlayer> ProgramPlayers { get => _ProgramPlayers; set => _ProgramPlayers = value; }
        public List<Program> ProgramPlayersOnly { get => _ProgramPlayersOnly; set => _ProgramPlayersOnly = value; }
        public List<Program> ProgramDetails { get => _ProgramDetails; set => _ProgramDetails = value; }
        public string ExerciseCode { get => _ExerciseCode; set => _ExerciseCode = value; }
        public string PhotoPath { get => _PhotoPath; set => _PhotoPath = value; }
        public string VideoPath { get => _VideoPath; set => _VideoPath = value; }
        public string Modulecode { get => _Modulecode; set => _Modulecode = value; }
        public string ClientCode { get => _ClientCode; set => _ClientCode = value; }
        public string Title { get => _Title; set => _Title = value; }
        public string Instructions { get => _Instructions; set => _Instructions = value; }
        public List<Program> Programs { get => _Programs; set => _Programs = value; }
        public List<Program> ProgramPlayerDetails { get => _ProgramPlayerDetails; set => _ProgramPlayerDetails = value; }
        public bool Status { get => _Status; set => _Status = value; }
        public string Message { get => _Message; set => _Message = value; }
        public string ButtonName { get => _ButtonName; set => _ButtonName = value; }
        /// <summary>
        /// Only these five object-array lists carry DataMember, with no Name given, so where the
        /// attribute is read their keys are the property names.
        /// </summary>
        [DataMember]
        public List<object[]> objProgramName { get => _objProgramName; set => _objProgramName = value; }
        [DataMember]
        public List<object[]> objTitle { get => _objTitle; set => _objTitle = value; }
        [DataMember]
        public List<object[]> objParametername { get => _objParametername; set => _objParametername = value; }
        [DataMember]
        public List<object[]> objClientCode { get => _objClientCode; set => _objClientCode = value; }
        [DataMember]
        public List<object[]> objParametercode { get => _objParametercode; set => _objParametercode = value; }
    }
}
