/*
 * Carries an athlete reply, in a class without a DataContract attribute: a Status flag and Message
 * text plus several lists of parameter and attribute records. Each member has a DataMember name,
 * and each list is a public field that stays null until filled.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace ALRILIX.DataContract
{
    public class Athlete_DC
    {
        /// <summary>
        /// Status and Message are the only properties here; every list member is a field.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }

        [DataMember(Name = "lstAthleteParmGame")]
        public List<AthleteParam> lstAthleteParmGame;

        [DataMember(Name = "lstAthleteParmTeam")]
        public List<AthleteParam> lstAthleteParmTeam;

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "lstAthleteParm")]
        public List<AthleteParam> lstAthleteParm;

        [DataMember(Name = "lstGetAthleteAttributes")]
        public List<GetAthleteAttributes> lstGetAthleteAttributes;

        [DataMember(Name = "lstGetAttributes")]
        public List<GetAthleteAttributes> lstGetAttributes;

        [DataMember(Name = "lstAthleteParmTeam")]
        public List<AthleteParam> lstAthleteName;

        [DataMember(Name = "lstOrthotics")]
        public List<AthleteParam> lstOrthotics;
    }
}
