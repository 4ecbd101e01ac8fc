using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace ALRILIX.AndroidDataContract
{
    #region Insert/Update Questionnaire

    [DataContract]
    public class InsertQuestionnaire
    {
        [DataMember(Name = "clientCode")]
        public string clientCode { get; set; }

        [DataMember(Name = "moduleCode")]
        public string moduleCode { get; set; }

        [DataMember(Name = "questionTopicCode")]
        public string questionTopicCode { get; set; }

        [DataMember(Name = "answerDate")]
        public string answerDate { get; set; }

        [DataMember(Name = "name")]
        public string name { get; set; }

        [DataMember(Name = "questionCode")]
        public string questionCode { get; set; }

        [DataMember(Name = "subTopicCode")]
        public string subTopicCode { get; set; }

        [DataMember(Name = "answer")]
        public string answer { get; set; }

        [DataMember(Name = "createdBy")]
        public string createdBy { get; set; }

        [DataMember(Name = "answerMastCode")]
        public string answerMastCode { get; set; }

        [DataMember(Name = "questionnaireSub")]
        public List<InsertQuestionnaire> questionnaireSub;
    }

    #endregion

#if REPEATED_IN_ALRILIX_ILLNESS // a repeat: src/AlriLix.Illness.cs holds QuestionnaireTopic and QuestionnaireTopicDetails
    #region GetQuestionnaireTopics

    [DataContract]
    public class QuestionnaireTopic
    {
        private List<QuestionnaireTopicDetails> QuestionnaireTopicDetailsField;

        public List<QuestionnaireTopicDetails> QuestionnaireTopicDetails
        {
            get
            {
                return QuestionnaireTopicDetailsField;
            }
            set
            {
                QuestionnaireTopicDetailsField = value;
            }
        }
    }

    #endregion

    #region GetQuestionnaireTopicsDetails
    [DataContract]
    public class QuestionnaireTopicDetails
    {
        private string QuestionTopicCodeField;
        private string QuestionTopicNameField;

        [DataMember]
        public string QuestionTopicCode
        {
            get
            {
                return this.QuestionTopicCodeField;
            }
            set
            {
                this.QuestionTopicCodeField = value;
            }
        }

        [DataMember]
        public string QuestionTopicName
        {
            get
            {
                return this.QuestionTopicNameField;
            }
            set
            {
                this.QuestionTopicNameField = value;
            }
        }

        
    }
    #endregion
#endif

    #region Getquestionnaire Templete
    [DataContract]
    public class QuestionnaireTemplete
    {
        private List<QuestionnaireTempleteDetails> QuestionnaireTempleteDetailsField;
        [DataMember]
        public List<QuestionnaireTempleteDetails> QuestionnaireTempleteDetails
        {
            get
            {
                return QuestionnaireTempleteDetailsField;
            }
            set
            {
                QuestionnaireTempleteDetailsField = value;
            }
        }
    }
    #endregion

    #region GetquestionnaireTempleteDetails
    [DataContract]
    public class QuestionnaireTempleteDetails
    {
        private string ClientCodeField;
        private string moduleField;
        private string questionTopicNameField;
        private string questionTopicCodeField;
        private string questionSubTopicNameField;
        private string questionSubTopicCodeField;
        private string questionNameField;
        private string questionCodeField;
        
        [DataMember]
        public string ClientCode
        {
            get
            {
                return ClientCodeField;
            }
            set
            {
                ClientCodeField = value;
            }
        }
        [DataMember]
        public string module
        {
            get
            {
                return moduleField;
            }
            set
            {
                moduleField = value;
            }
        }
        [DataMember]
        public string questionTopicName
        {
            get
            {
                return questionTopicNameField;
            }
            set
            {
                questionTopicNameField = value;
            }
        }
        [DataMember]
        public string questionTopicCode
        {
            get
            {
                return questionTopicCodeField;
            }
            set
            {
                questionTopicCodeField = value;
            }
        }
        [DataMember]
        public string questionSubTopicName
        {
            get
            {
                return questionSubTopicNameField;
            }
            set
            {
                questionSubTopicNameField = value;
            }
        }
        [DataMember]
        public string questionSubTopicCode
        {
            get
            {
                return questionSubTopicCodeField;
            }
            set
            {
                questionSubTopicCodeField = value;
            }
        }
        [DataMember]
        public string questionName
        {
            get
            {
                return questionNameField;
            }
            set
            {
                questionNameField = value;
            }
        }
        [DataMember]
        public string questionCode
        {
            get
            {
                return questionCodeField;
            }
            set
            {
                questionCodeField = value;
            }
        }
       
    }

    #endregion

    [DataContract]
    public class InsertQuestionnaireList
    {
        [DataMember(Name = "questionnaire")]
        public List<InsertQuestionnaire> questionnaire;
    }

    [DataContract]
    public class updateQueationnaireList
    {
        [DataMember]
        public List<UpdateQuestionnaireTempleteDetails> Updatequestionnaires;
    }

    [DataContract]
    public class UpdateQuestionnaireTempleteDetails
    {
        private string answerMastCodeField;
        private string ClientCodeField;
        private string topicCodeField;
        private string questionTopicNameField;
        private string subTopicCodeField;
        private string questionSubTopicNameField;
        private string modueCodeField;
        private string moduleNameField;
        private string questionCodeField;
        private string questionNameField;
        private string answerDetailCodeField;
        private string answerField;
        #region UpdatequestionnaireListProt

        [DataMember]
        public string answerMastCode
        {
            get
            {
                return answerMastCodeField;
            }
            set
            {
                answerMastCodeField = value;
            }
        }
        [DataMember]
        public string ClientCode
        {
            get
            {
                return ClientCodeField;
            }
            set
            {
                ClientCodeField = value;
            }
        }
        [DataMember]
        public string topicCode
        {
            get
            {
                return topicCodeField;
            }
            set
            {
                topicCodeField = value;
            }
        }
        [DataMember]
        public string questionTopicName
        {
            get
            {
                return questionTopicNameField;
            }
            set
            {
                questionTopicNameField = value;
            }
        }
        [DataMember]
        public string subTopicCode
        {
            get
            {
                return subTopicCodeField;
            }
            set
            {
                subTopicCodeField = value;
            }
        }
        [DataMember]
        public string questionSubTopicName
        {
            get
            {
                return questionSubTopicNameField;
            }
            set
            {
                questionSubTopicNameField = value;
            }
        }
        [DataMember]
        public string modueCode
        {
            get
            {
                return modueCodeField;
            }
            set
            {
                modueCodeField = value;
            }
        }
        [DataMember]
        public string moduleName
        {
            get
            {
                return moduleNameField;
            }
            set
            {
                moduleNameField = value;
            }
        }
        [DataMember]
        public string questionCode
        {
            get
            {
                return questionCodeField;
            }
            set
            {
                questionCodeField = value;
            }
        }
        [DataMember]
        public string questionName
        {
            get
            {
                return questionNameField;
            }
            set
            {
                questionNameField = value;
            }
        }
        [DataMember]
        public string answerDetailCode
        {
            get
            {
                return answerDetailCodeField;
            }
            set
            {
                answerDetailCodeField = value;
            }
        }
        [DataMember]
        public string answer
        {
            get
            {
                return answerField;
            }
            set
            {
                answerField = value;
            }
        }
        #endregion UpdatequestionnaireListProt
    }


}
