/*
 * Defines a container with three TestSpecial lists plus Status and Message, in the same shape as
 * the MMT container, and the TestSpecial record itself. A record carries codes and names, per-side
 * result strings, an order number, check and ignore flags, audit fields, and an optional nested
 * list of further TestSpecial records.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class TestSpecial_DC
    {
        /// <summary>
        /// None of the three lists has an initializer, so each is null unless it is assigned or
        /// present in the input. Iterating a list that was never set throws.
        /// </summary>
        [DataMember(Name = "lstTestSpecialSide")]
        public List<TestSpecial> lstTestSpecialSide;

        [DataMember(Name = "lstTestSpecialResult")]
        public List<TestSpecial> lstTestSpecialResult;

        [DataMember(Name = "lstTestSpecial")]
        public List<TestSpecial> lstTestSpecial;

        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }

    [DataContract]
    public class TestSpecial
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Testcode")]
        public string Testcode { get; set; }
        
        [DataMember(Name = "Region")]
        public string Region { get; set; }

        [DataMember(Name = "Testname")]
        public string Testname { get; set; }

        [DataMember(Name = "Side")]
        public string Side { get; set; }

        [DataMember(Name = "SideName")]
        public string SideName { get; set; }

        [DataMember(Name = "Result")]
        public string Result { get; set; }

        [DataMember(Name = "ResultName")]
        public string ResultName { get; set; }
                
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

        /// <summary>
        /// This Status is a string, unlike the bool Status on TestSpecial_DC, so the two share a
        /// key name but not a type.
        /// </summary>
        [DataMember(Name = "Status")]
        public string Status { get; set; }

        /// <summary>
        /// This list has the same type as its owner, so records can nest to any depth, and it
        /// starts null. A record that can be reached from its own list forms a cycle, which
        /// DataContractSerializer rejects because this contract does not set IsReference.
        /// </summary>
        [DataMember(Name = "lstTestSpecialPosNeg")]
        public List<TestSpecial> lstTestSpecialPosNeg;

        [DataMember(Name = "isChecked")]
        public bool isChecked { get; set; }
        
        /// <summary>
        /// When unset, the value-type members keep their defaults: OrderNo is 0, and isChecked and
        /// isIgnored are false.
        /// </summary>
        [DataMember(Name = "OrderNo")]
        public int OrderNo { get; set; }

        [DataMember(Name = "ResultRight")]
        public string ResultRight { get; set; }

        [DataMember(Name = "ResultLeft")]
        public string ResultLeft { get; set; }

        [DataMember(Name = "ResultCenter")]
        public string ResultCenter { get; set; }

        [DataMember(Name = "Remarks")]
        public string Remarks { get; set; }

        [DataMember(Name = "Inference")]
        public string Inference { get; set; }

        [DataMember(Name = "isIgnored")]
        public bool isIgnored { get; set; }
    }
}
