/*
 * Plain serializable shapes for cricket fixtures, teams and competitions, and for lists of test
 * results. They hold no logic, and every value is a string except the bool Status flags on the two
 * list wrappers and isChecked on TestSpecial. The wrapper types carry several lists together with
 * a Status flag and a Message, so a reader can check Status before using the lists. The DataMember
 * Name on each member sets the key a data-contract-aware serializer writes and reads.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    #region Fixtures Select:

    /// <summary>
    /// One row of a fixtures grid, holding the teams, ground, competition, match identifiers and
    /// per-innings scores. Dates, codes, scores and overs are all plain strings, so any parsing,
    /// ordering by date or arithmetic on scores is left to the code that reads them. A property
    /// that is never set stays null.
    /// </summary>
    public class FixturesGridValues
    {
        /// <summary>
        /// Inside this class the simple name DateTime binds to this string property, so code added
        /// here must write System.DateTime to reach the struct.
        /// </summary>
        [DataMember(Name = "DateTime")]
        public string DateTime { get; set; }

        [DataMember(Name = "TeamA")]
        public string TeamA { get; set; }

        [DataMember(Name = "TeamB")]
        public string TeamB { get; set; }

        [DataMember(Name = "TeamACode")]
        public string TeamACode { get; set; }

        [DataMember(Name = "TeamBCode")]
        public string TeamBCode { get; set; }

        [DataMember(Name = "TeamALogo")]
        public string TeamALogo { get; set; }

        [DataMember(Name = "TeamBogo")]
        public string TeamBLogo { get; set; }

        [DataMember(Name = "Ground")]
        public string Ground { get; set; }


        [DataMember(Name = "GroundCode")]
        public string GroundCode { get; set; }

        [DataMember(Name = "Round")]
        public string Round { get; set; }

        [DataMember(Name = "MenorWomen")]
        public string MenorWomen { get; set; }

        [DataMember(Name = "MatchCenter")]
        public string MatchCenter { get; set; }

        [DataMember(Name = "COMPETITIONNAME")]
        public string COMPETITIONNAME { get; set; }

        [DataMember(Name = "RESULTSCOREURL")]
        public string RESULTSCOREURL { get; set; }

        [DataMember(Name = "MATCHCODE")]
        public string MATCHCODE { get; set; }

        /// <summary>
        /// Four score properties and four overs properties follow, one of each for the first to
        /// fourth innings. Each score pairs with the overs property of the same ordinal.
        /// </summary>
        [DataMember(Name = "FIRSTINNINGSSCORE")]
        public string FIRSTINNINGSSCORE { get; set; }

        [DataMember(Name = "SECONDINNINGSSCORE")]
        public string SECONDINNINGSSCORE { get; set; }

        [DataMember(Name = "THIRDINNINGSSCORE")]
        public string THIRDINNINGSSCORE { get; set; }

        [DataMember(Name = "FOURTHINNINGSSCORE")]
        public string FOURTHINNINGSSCORE { get; set; }

        [DataMember(Name = "FIRSTINNINGSOVERS")]
        public string FIRSTINNINGSOVERS { get; set; }

        [DataMember(Name = "SECONDINNINGSOVERS")]
        public string SECONDINNINGSOVERS { get; set; }

        [DataMember(Name = "THIRDINNINGSOVERS")]
        public string THIRDINNINGSOVERS { get; set; }

        [DataMember(Name = "FOURTHINNINGSOVERS")]
        public string FOURTHINNINGSOVERS { get; set; }

        /// <summary>
        /// One string holds either result text or runs-required text. Nothing here records which
        /// kind it is, so readers must not expect a fixed format.
        /// </summary>
        [DataMember(Name = "MATCHRESULTORRUNSREQURED")]
        public string MATCHRESULTORRUNSREQURED { get; set; }

        [DataMember(Name = "TARGET")]
        public string TARGET { get; set; }

        [DataMember(Name = "MatchDate")]
        public string MatchDate { get; set; }

        [DataMember(Name = "GROUNDCODE1")]
        public string GROUNDCODE1 { get; set; }


        [DataMember(Name = "MATCHTYPE")]
        public string MATCHTYPE { get; set; }

        [DataMember(Name = "COMPETITIONCODE")]
        public string COMPETITIONCODE { get; set; }

        [DataMember(Name = "SEASON")]
        public string SEASON { get; set; }


    }


    /// <summary>
    /// Pairs a code with its description text and carries nothing else.
    /// </summary>
    public class FixtureTeam
    {
        [DataMember(Name = "MetasubCode")]
        public string MetasubCode { get; set; }

        [DataMember(Name = "MetasubCodeDescription")]
        public string MetasubCodeDescription { get; set; }

    }

    /// <summary>
    /// Team row that also carries a competition name and a ground, so one object describes the team
    /// together with where it plays.
    /// </summary>
    public class FixtureOppoTeam
    {
        [DataMember(Name = "TEAMCODE")]
        public string TEAMCODE { get; set; }

        [DataMember(Name = "ASSOCIATIONTEAMNAME")]
        public string ASSOCIATIONTEAMNAME { get; set; }

        [DataMember(Name = "ASSOCIATIONTEAMCATEGORY")]
        public string ASSOCIATIONTEAMCATEGORY { get; set; }

        [DataMember(Name = "COMPETITIONNAME")]
        public string COMPETITIONNAME { get; set; }

        [DataMember(Name = "GROUND")]
        public string GROUND { get; set; }

    }
    #endregion

    /// <summary>
    /// Competition row that carries its code, name, category fields and season alongside one team
    /// and one ground, each given as both a code and a name.
    /// </summary>
    public class CompetitionVal
    {

        [DataMember(Name = "COMPETITIONCODE")]
        public string COMPETITIONCODE { get; set; }

        [DataMember(Name = "COMPETITIONNAME")]
        public string COMPETITIONNAME { get; set; }

        [DataMember(Name = "MENWOMEN")]
        public string MENWOMEN { get; set; }

        [DataMember(Name = "MATCHTYPE")]
        public string MATCHTYPE { get; set; }

        [DataMember(Name = "SEASONYEAR")]
        public string SEASONYEAR { get; set; }

        [DataMember(Name = "TEAMCODE")]
        public string TEAMCODE { get; set; }

        [DataMember(Name = "GROUNDCODE")]
        public string GROUNDCODE { get; set; }

        [DataMember(Name = "TEAMNAME")]
        public string TEAMNAME { get; set; }

        [DataMember(Name = "GROUNDNAME")]
        public string GROUNDNAME { get; set; }
    }

}
namespace ALRILIX.AndroidDataContract
{
    /// <summary>
    /// Response wrapper holding three lists of the same TestSpecial shape, told apart only by their
    /// keys, plus Status and Message. The lists are public fields rather than properties. Because
    /// the class has [DataContract], only members marked [DataMember] are serialized, so a member
    /// added without the attribute is left out of the payload.
    /// </summary>
    [DataContract]
    public class TestSpecial_DC
    {
        [DataMember(Name = "lstTestSpecialSide")]
        public List<TestSpecial> lstTestSpecialSide;
        [DataMember(Name = "lstTestSpecialResult")]
        public List<TestSpecial> lstTestSpecialResult;
        [DataMember(Name = "lstTestSpecial")]
        public List<TestSpecial> lstTestSpecial;
        /// <summary>
        /// Wrapper-level Status is a bool, while TestSpecial.Status is a string. They are separate
        /// keys at different levels of nesting.
        /// </summary>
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
        /// <summary>
        /// Created and modified dates are strings, and no date format is enforced here.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }
        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }
        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }
        [DataMember(Name = "Status")]
        public string Status { get; set; }
        /// <summary>
        /// The only non-string member of TestSpecial. A new instance starts false.
        /// </summary>
        [DataMember(Name = "isChecked")]
        public bool isChecked { get; set; }
        /// <summary>
        /// Result, ResultRight, ResultLeft and ResultCenter are independent strings, and nothing
        /// here keeps them consistent with each other.
        /// </summary>
        [DataMember(Name = "ResultRight")]
        public string ResultRight { get; set; }
        [DataMember(Name = "ResultLeft")]
        public string ResultLeft { get; set; }
        [DataMember(Name = "ResultCenter")]
        public string ResultCenter { get; set; }
        [DataMember(Name = "Remarks")]
        public string Remarks { get; set; }
        [DataMember(Name = "Special")]
        public string Special { get; set; }
    }
    /// <summary>
    /// Same layout as TestSpecial_DC, holding three TestMMT lists plus Status and Message. Its list
    /// keys differ from that class's only by name.
    /// </summary>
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
