/*
 * Defines the questionnaire message. Questionnaire_DC carries a bool Status, a Message and a
 * ButtonType beside five lists of Questionnaires records. Each record is a flat set of string
 * members that can also hold its own nested lstQuestion list. Every member sets an explicit
 * DataMember Name equal to its C# name, so the wire names stay fixed even if a member is renamed.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class Questionnaire_DC
    {
        [DataMember(Name = "Status")]
        public bool Status { get; set; }
        [DataMember(Name = "Message")]
        public string Message { get; set; }
        [DataMember(Name = "ButtonType")]
        public string ButtonType { get; set; }

        /// <summary>
        /// These lists are public fields rather than properties; data contract serialization
        /// handles both the same way. Being uninitialized, each list stays null unless a caller
        /// assigns it.
        /// </summary>
        [DataMember(Name = "lsttopic")]
        public List<Questionnaires> lsttopic;
        [DataMember(Name = "lstsubtopic")]
        public List<Questionnaires> lstsubtopic;
        [DataMember(Name = "lstplayer")]
        public List<Questionnaires> lstplayer;
        [DataMember(Name = "lstQuestionnaire")]
        public List<Questionnaires> lstQuestionnaire;
        [DataMember(Name = "lstQuestion")]
        public List<Questionnaires> lstQuestion;
    }

    /// <summary>
    /// Every member is a string, including Date, Status and the created and modified dates. The
    /// serializer does no parsing or formatting, so their format is whatever the sender puts in.
    /// </summary>
    [DataContract]
    public class Questionnaires
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }

        [DataMember(Name = "Questionairecode")]
        public string Questionairecode { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "Playercode")]
        public string Playercode { get; set; }

        [DataMember(Name = "PlayerName")]
        public string PlayerName { get; set; }

        [DataMember(Name = "Date")]
        public string Date { get; set; }

        [DataMember(Name = "Topic")]
        public string Topic { get; set; }

        [DataMember(Name = "Topiccode")]
        public string Topiccode { get; set; }

        /// <summary>
        /// This Status is a string, while Questionnaire_DC.Status is a bool. Both use the wire name
        /// "Status", so readers must know which contract they are handling.
        /// </summary>
        [DataMember(Name = "Status")]
        public string Status { get; set; }

        [DataMember(Name = "SubtopicCode")]
        public string SubtopicCode { get; set; }

        [DataMember(Name = "Subtopic")]
        public string Subtopic { get; set; }

        [DataMember(Name = "Questioncode")]
        public string Questioncode { get; set; }

        [DataMember(Name = "QuestionName")]
        public string QuestionName { get; set; }

        [DataMember(Name = "Answer")]
        public string Answer { get; set; }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }

        [DataMember(Name = "Userreferencecode")]
        public string Userreferencecode { get; set; }


        /// <summary>
        /// The list holds the same type as its owner, so records can nest to any depth the data
        /// supplies. If an object is placed inside its own list, it forms a cycle, which
        /// DataContractSerializer rejects under its default settings.
        /// </summary>
        [DataMember(Name = "lstQuestion")]
        public List<Questionnaires> lstQuestion;



    }

}
