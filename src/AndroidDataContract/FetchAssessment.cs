/*
 * Describes one assessment as three strings, its own code and name plus the code of the module it
 * belongs to, serialized under the property names.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class FetchAssessment
    {
        private string moduleCode_m;
        private string assessmentCode_m;
        private string assessmentName_m;

        /// <summary>
        /// All three values are plain strings with no checks, and a member absent from incoming
        /// data stays null.
        /// </summary>
        [DataMember]
        public string moduleCode
        {
            get { return moduleCode_m; }
            set { moduleCode_m = value; }
        }

        [DataMember]
        public string assessmentCode
        {
            get { return assessmentCode_m; }
            set { assessmentCode_m = value; }
        }

        [DataMember]
        public string assessmentName
        {
            get { return assessmentName_m; }
            set { assessmentName_m = value; }
        }

    }
}
