using System.Web;
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    [DataContract]
    public class FoodTeam
    {
        [DataMember]
        public string TEAMCODE { get; set; }
        public string TEAMNAME { get; set; }
        public string GAMECODE { get; set; }
    }

    [DataContract]
    public class FoodPlayer
    {
        [DataMember]
        public string ATHLETECODE { get; set; }
        public string ATHLETENAME { get; set; }
        public string GAMECODE { get; set; }
        public string TEAMCODE { get; set; }
    }
}
