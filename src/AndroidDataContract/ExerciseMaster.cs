/*
 * Describes one exercise for a client: its title, instructions, media locations and names, and the
 * parameters attached to it. All members are properties over private fields with no checks, so
 * every value starts as null until set.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    public class ExerciseMaster
    {
        private String _ExerciseCode;
        private String _ClientCode;
        private String _Title;
        private String _Instructions;
        private String _PhotoPath;
        private String _VideoPath;
        /// <summary>
        /// The document has a path only, while photo and video each pair a path with a separate
        /// name field.
        /// </summary>
        private String _DocumentPath;
        /// <summary>
        /// Nests ParameterMaster objects, so one exercise carries its parameter values with it. The
        /// list is never created here and may be null.
        /// </summary>
        private List<ParameterMaster> _ParameterMasters;
        private String _CreatedBy;
        private String _PhotoName;
        private String _VideoName;
        public string ExerciseCode { get => _ExerciseCode; set => _ExerciseCode = value; }
        public string ClientCode { get => _ClientCode; set => _ClientCode = value; }
        public string Title { get => _Title; set => _Title = value; }
        public string Instructions { get => _Instructions; set => _Instructions = value; }
        public string PhotoPath { get => _PhotoPath; set => _PhotoPath = value; }
        public string VideoPath { get => _VideoPath; set => _VideoPath = value; }
        public string DocumentPath { get => _DocumentPath; set => _DocumentPath = value; }
        public List<ParameterMaster> ParameterMasters { get => _ParameterMasters; set => _ParameterMasters = value; }
        public string CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        public string PhotoName { get => _PhotoName; set => _PhotoName = value; }
        public string VideoName { get => _VideoName; set => _VideoName = value; }
    }
}
