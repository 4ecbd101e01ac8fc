/*
 * Holds a Min and Max pair for one test code under a client, along with record-status and audit
 * fields. Every member is a string serialized by data contract, and nothing here converts or
 * checks the values.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Members are written alphabetically because none sets Order, so Max comes before Min:
    /// Clientcode, Createdby, Createddate, Max, Min, Modifiedby, Modifieddate, Recordstatus,
    /// Testcode.
    /// </summary>
    [DataContract]
   public class Assessmenttestbasis_Testscgoal
    {
        private string _Clientcode;
        private string _Testcode;
        private string _Min;
        private string _Max;
        private string _Recordstatus;
        private string _Createdby;
        private string _Createddate;
        private string _Modifiedby;
        private string _Modifieddate;


        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get { return _Clientcode; }
            set { _Clientcode = value; }
        }

        [DataMember(Name = "Testcode")]
        public string Testcode
        {
            get { return _Testcode; }
            set { _Testcode = value; }
        }

        /// <summary>
        /// Min and Max are held as text. Nothing here checks that they parse as numbers or that Min
        /// is no greater than Max. Compared as strings, "10" sorts before "9", so a caller must
        /// parse both values before it compares them.
        /// </summary>
        [DataMember(Name = "Min")]
        public string Min
        {
            get { return _Min; }
            set { _Min = value; }
        }

        [DataMember(Name = "Max")]
        public string Max
        {
            get { return _Max; }
            set { _Max = value; }
        }
        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return _Recordstatus; }
            set { _Recordstatus = value; }
        }
        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return _Createdby; }
            set { _Createdby = value; }
        }
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return _Createddate; }
            set { _Createddate = value; }
        }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return _Modifiedby; }
            set { _Modifiedby = value; }
        }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return _Modifieddate; }
            set { _Modifieddate = value; }
        }
    }
}
