/*
 * Describes one support staff member together with a cap team and an apt team, each as a code and
 * name pair, plus a team count, all as strings. The backing fields have no access modifier, so
 * they are private, and only the [DataMember] properties appear on the wire under their own names.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Web;

namespace ALRILIX.DataContract
{
    [DataContract]
    public class CAPTeamList
    {
        string supportStaffCode_m;
        string supportStaffName_m;
        string capTeamCode_m;
        string capTeamName_m;
        string aptTeamCode_m;
        string aptTeamName_m;
        string supportStaffTeamCount_m;

        [DataMember]
        public string supportStaffCode
        {
            get { return supportStaffCode_m; }
            set { supportStaffCode_m = value; }
        }

        [DataMember]
        public string supportStaffName
        {
            get { return supportStaffName_m; }
            set { supportStaffName_m = value; }
        }

        [DataMember]
        public string capTeamCode
        {
            get { return capTeamCode_m; }
            set { capTeamCode_m = value; }
        }

        [DataMember]
        public string capTeamName
        {
            get { return capTeamName_m; }
            set { capTeamName_m = value; }
        }

        [DataMember]
        public string aptTeamCode
        {
            get { return aptTeamCode_m; }
            set { aptTeamCode_m = value; }
        }

        [DataMember]
        public string aptTeamName
        {
            get { return aptTeamName_m; }
            set { aptTeamName_m = value; }
        }

        /// <summary>
        /// The count is a string, not a number, so it travels as text and any arithmetic needs
        /// parsing first.
        /// </summary>
        [DataMember]
        public string supportStaffTeamCount
        {
            get { return supportStaffTeamCount_m; }
            set { supportStaffTeamCount_m = value; }
        }
    }
}
