/*
 * Defines two flat rows: teams keyed by TEAMCODE within a GAMECODE, and players keyed by
 * ATHLETECODE that carry the game and team codes they belong to.
 */
using System.Web;
using System.Runtime.Serialization;


namespace ALRILIX.DataContract
{
    [DataContract]
    public class FoodTeam
    {
        [DataMember]
        public string TEAMCODE { get; set; }
        [DataMember]
        public string TEAMNAME { get; set; }
        [DataMember]
        public string GAMECODE { get; set; }
    }

    [DataContract]
    public class FoodPlayer
    {
        [DataMember]
        public string ATHLETECODE { get; set; }
        [DataMember]
        public string ATHLETENAME { get; set; }
        [DataMember]
        public string GAMECODE { get; set; }
        [DataMember]
        public string TEAMCODE { get; set; }
    }
}
