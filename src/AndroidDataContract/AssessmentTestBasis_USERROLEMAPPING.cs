/*
 * Links one user code to one role code under a client, together with a default-role marker and
 * audit fields. All nine members are plain strings exchanged through data-contract serialization.
 * Nothing here checks that the codes exist or that only one mapping per user is marked as the
 * default.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Members are ordered alphabetically on the wire because none sets Order: Clientcode,
    /// Createdby, Createddate, Isdefaultrole, Modifiedby, Modifieddate, Recordstatus, Rolecode,
    /// Usercode.
    /// </summary>
    [DataContract]
   public class AssessmentTestBasis_USERROLEMAPPING
    {
        private string _Clientcode;
        private string _Usercode;
        private string _Rolecode;
        private string _Isdefaultrole;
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

        [DataMember(Name = "Usercode")]
        public string Usercode
        {
            get { return _Usercode; }
            set { _Usercode = value; }
        }

        [DataMember(Name = "Rolecode")]
        public string Rolecode
        {
            get { return _Rolecode; }
            set { _Rolecode = value; }
        }

        /// <summary>
        /// Isdefaultrole is a string rather than a bool, so "Y", "1" or "true" all pass through
        /// unchanged. Whatever value the readers expect must be agreed outside this class.
        /// </summary>
        [DataMember(Name = "Isdefaultrole")]
        public string Isdefaultrole
        {
            get { return _Isdefaultrole; }
            set { _Isdefaultrole = value; }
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
