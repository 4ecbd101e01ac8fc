using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class FetchAssessmentTest
    {
        string _clientCode;
        string _moduleCode;
        string _assessmentCode;
        string _assessmentName;
        string _testCode;
        string _testName;
        [DataMember]
        public string clientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }
        public string moduleCode
        {
            get { return _moduleCode; }
            set { _moduleCode = value; }
        }
        public string assessmentCode
        {
            get { return _assessmentCode; }
            set { _assessmentCode = value; }
        }
        public string assessmentName
        {
            get { return _assessmentName; }
            set { _assessmentName = value; }
        }
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        public string testName
        {
            get { return _testName; }
            set { _testName = value; }
        }
    }
}
