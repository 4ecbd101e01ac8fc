/*
 * Carries three lists of TestMMT records under separate keys, plus a bool Status and a Message.
 * None of the lists has an initializer, so each is null until it is assigned or read from input.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class TestMMT_DC
    {
        [DataMember(Name = "lstTestMMTSide")]
        public List<TestMMT> lstTestMMTSide;

        [DataMember(Name = "lstTestMMTResult")]
        public List<TestMMT> lstTestMMTResult;

        [DataMember(Name = "lstTestMMT")]
        public List<TestMMT> lstTestMMT;

        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }
}
