/*
 * Holds questionnaire data in plain property classes. QuestionnaireList is one container with
 * several lists of Questionnaire rows, lookup lists for staff types, topics and sub-topics, filter
 * values, and a Status and Message pair. None of these classes carry DataContract attributes, so a
 * serializer that maps types without attributes takes every public property under its own name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract
{
    #region Questionnaire
    /// <summary>
    /// Puts list payloads, filter values and a Status and Message pair in one object, so a single
    /// instance can carry both a query and its outcome.
    /// </summary>
    public class QuestionnaireList
    {
        public List<Questionnaire> _Questionnaires { get; set; } //For Question Tab
        public List<Questionnaire> Questions { get; set; } //For Question Display
        public List<Questionnaire> QuestionnairesPlayers { get; set; } //For Questionnaire Player Tab
        public List<Questionnaire> QuestionnairesTopics { get; set; }

        //For Staff Types
        public List<StaffType> _StaffTypes { get; set; }
        public List<QuestionTopic> _QuestionTopics { get; set; }
        public List<QuestionSubTopic> _QuestionSubTopics { get; set; }
        public List<Questionnaire> QuestionnaireGrid { get; set; }
        //Search Parameter
        public string PlayerCode { get; set; }
        public string AnswerDate { get; set; }

        public string AnswerMasterCode { get; set; }
        public string QuestionTopicCode { get; set; }
        
        public string ClientCode { get; set; }
        public bool Status { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// One flat row type is reused by every Questionnaire list in QuestionnaireList. Which
    /// properties are filled depends on the list the row sits in, and properties left unset stay
    /// null.
    /// </summary>
    public class Questionnaire
    {
        public string Module { get; set; }
        public string QuestionTopicName { get; set; }
        public string QuestionSubTopicName { get; set; }
        public string QuestionCode { get; set; }
        public string QuestionName { get; set; }
        public string QuestionTopicCode { get; set; }
        public string QuestionSubTopicCode { get; set; }
        public string ClientCode { get; set; }
        public string ModuleCode { get; set; }
        public string PlayerCode { get; set; }
        public string PlayerName { get; set; }
        public string AnswerDate { get; set; }
        public string Answer { get; set; }
        public string Name { get; set; }
        public string AnswerCode { get; set; }
        public string AnswerMasterCode { get; set; }

        /// <summary>
        /// Nests per-question answers under one row, each tying a QuestionCode and sub-topic code
        /// to its Answer string.
        /// </summary>
        public List<Questions> Questions { get; set; }
        public string CreatedBy { get; set; }
    }

    


    public class StaffType
    {
        public string StaffTypeCode { get; set; }
        public string StaffTypeName { get; set; }

         
    }

    public class QuestionTopic
    {
        public string QuestionTopicCode { get; set; }
        public string QuestionTopicName { get; set; }
        public string ModuleCode { get; set; }
    }

    /// <summary>
    /// Carries both ModuleCode and QuestionTopicCode, linking each sub-topic to its parent topic
    /// and module by code rather than by object reference.
    /// </summary>
    public class QuestionSubTopic
    {
        public string QuestionSubTopicCode { get; set; }
        public string QuestionSubTopicName { get; set; }
        public string ModuleCode { get; set; }
        public string QuestionTopicCode { get; set; }
    }

    public class Questions
    {
        public string QuestionCode { get; set; }
        public string QuestionSubTopicCode { get; set; }
        public string Answer { get; set; }

    }
    #endregion
}
