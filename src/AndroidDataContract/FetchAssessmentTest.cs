/*
 * Carries one assessment-and-test entry as a data contract: six string members, each exposed
 * through a property over a private field, which a DataContract serializer writes and reads by
 * property name.
 */
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Only the [DataMember] properties are serialized, and since no Name is given, each wire name
    /// is the property name exactly as spelled here. Renaming a property changes what clients
    /// receive.
    /// </summary>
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
        [DataMember]
        public string moduleCode
        {
            get { return _moduleCode; }
            set { _moduleCode = value; }
        }
        [DataMember]
        public string assessmentCode
        {
            get { return _assessmentCode; }
            set { _assessmentCode = value; }
        }
        [DataMember]
        public string assessmentName
        {
            get { return _assessmentName; }
            set { _assessmentName = value; }
        }
        [DataMember]
        public string testCode
        {
            get { return _testCode; }
            set { _testCode = value; }
        }
        [DataMember]
        public string testName
        {
            get { return _testName; }
            set { _testName = value; }
        }
    }
}
