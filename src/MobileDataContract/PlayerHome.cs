/*
 * Defines plain property bags that a data contract serializer turns into messages and back. A root
 * type, PlayerHomeLists, carries identifying codes and version values as serialized scalars, plus
 * lists of row types declared beside it. Every property only stores and returns its backing field,
 * with no validation, default or conversion, so every value, dates and counts included, travels as
 * whatever text the producer set. The row types opt each property into their contract with
 * [DataMember], while the root's list properties carry no [DataMember]. There is no shared state
 * and no required call order: an instance is filled through setters, either by code or by the
 * serializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ALRILIX.MobileDataContract
{
    /// <summary>
    /// PlayerHome has no members of its own and no [DataContract]; it only encloses the other
    /// types, so outside code names them as PlayerHome.PlayerHomeLists, PlayerHome.EventDetails and
    /// so on.
    /// </summary>
    public class PlayerHome
    {

        /// <summary>
        /// [DataContract] makes membership opt-in: DataContractSerializer writes and reads only
        /// members marked [DataMember]. Here that means the fourteen scalar properties are in the
        /// contract and the twelve list properties are not.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class PlayerHomeLists
        {

            /// <summary>
            /// No backing field has an initializer, so a new instance starts with every string and
            /// list null and the int at 0. DataContractSerializer also skips constructors when it
            /// deserializes, so an initializer added here would not reach deserialized objects.
            /// </summary>
            string mClientCode;
            string mUserCode;
            string mUserrefCode;
            string mPlayerCode;
            string mRoleCode;
            string mCompetitionCode;
            string mTeamCode;
            /// <summary>
            /// barTestCode and lineTestCode are plain strings; this class keeps no link between
            /// them and the rows in homeFitnessBars or homeFitnessLines.
            /// </summary>
            string mbarTestCode;
            string mlineTestCode;
            string mYears;
            string mplatform;
            string mversion;
            /// <summary>
            /// This is the only value-type field, so a missing isLatestVersion member deserializes
            /// as 0, and 0 cannot be told apart from absent.
            /// </summary>
            int misLatestVersion;
            string mAssessmentEntryDate;
            /// <summary>
            /// Lists are held by reference: each getter hands out the stored list itself, so a
            /// caller adding rows changes this object, and two objects given the same list share
            /// it.
            /// </summary>
            List<EventDetails> mEventDetails;
            List<FixturesGridValues> mResultsValues;
            List<FixtureTeam> mResultsTeams;
            List<FixtureOppoTeam> mResultsOppoTeams;
            List<CompetitionVal> mResultsCompValues;
            List<homeHistory> mhomeHistory;
            List<homeFitness> mhomeFitness;
            List<homeRecentForm> mhomeRecentForm;
            /// <summary>
            /// Five fields (mhomeFitness, mtestDates, mhomeFitnessBars, mhomeFitnessLines,
            /// mtestsList) use the same homeFitness row type, so a member added to homeFitness
            /// appears in all five lists.
            /// </summary>
            List<homeFitness> mtestDates;
            List<homeFitness> mhomeFitnessBars;
            List<homeFitness> mhomeFitnessLines;
            List<homeFitness> mtestsList;



            /// <summary>
            /// With no Name given, the serialized member name is the property name itself, so
            /// renaming a property here renames it on the wire for every peer that reads or writes
            /// this contract.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string ClientCode
            {
                get
                {
                    return mClientCode;
                }
                set
                {
                    mClientCode = value;
                }
            }
            /// <summary>
            /// IsRequired stays at its default of false, so a message without UserCode, or without
            /// any other member here, deserializes without error and leaves that property null.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string UserCode
            {
                get
                {
                    return mUserCode;
                }
                set
                {
                    mUserCode = value;
                }
            }
            /// <summary>
            /// No Order is set on any member, so DataContractSerializer writes them alphabetically
            /// rather than in declaration order; for example AssessmentEntryDate comes before
            /// ClientCode.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string UserrefCode
            {
                get
                {
                    return mUserrefCode;
                }
                set
                {
                    mUserrefCode = value;
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string PlayerCode
            {
                get
                {
                    return mPlayerCode;
                }
                set
                {
                    mPlayerCode = value;
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string RoleCode
            {
                get
                {
                    return mRoleCode;
                }
                set
                {
                    mRoleCode = value;
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string CompetitionCode
            {
                get
                {
                    return mCompetitionCode;
                }
                set
                {
                    mCompetitionCode = value;
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string TeamCode
            {
                get
                {
                    return mTeamCode;
                }
                set
                {
                    mTeamCode = value;
                }
            }
            /// <summary>
            /// The setter accepts any string, including null or empty; nothing checks it against
            /// the codes found in the fitness rows.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string barTestCode
            {
                get
                {
                    return mbarTestCode;
                }
                set
                {
                    mbarTestCode = value;
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string lineTestCode
            {
                get
                {
                    return mlineTestCode;
                }
                set
                {
                    mlineTestCode = value;
                }
            }
            /// <summary>
            /// Years is held as text, so no numeric range or format is checked here.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Years
            {
                get
                {
                    return mYears;
                }
                set
                {
                    mYears = value;
                }
            }
            /// <summary>
            /// platform and version are only stored; this class does no version comparison and does
            /// not derive isLatestVersion from them.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string platform
            {
                get
                {
                    return mplatform;
                }
                set
                {
                    mplatform = value;
                }
            }
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string version
            {
                get
                {
                    return mversion;
                }
                set
                {
                    mversion = value;
                }
            }
            /// <summary>
            /// Any integer is accepted; the class gives no meaning to particular values.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public int isLatestVersion
            {
                get
                {
                    return misLatestVersion;
                }
                set
                {
                    misLatestVersion = value;
                }
            }
            /// <summary>
            /// Dates travel as strings, so the text format is whatever the producer wrote; a
            /// consumer that parses it must know that pattern, because nothing here normalises it.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string AssessmentEntryDate
            {
                get
                {
                    return mAssessmentEntryDate;
                }
                set
                {
                    mAssessmentEntryDate = value;
                }
            }
            /// <summary>
            /// Unlike the properties above, this one has no [DataMember], so under the opt-in
            /// contract DataContractSerializer neither writes nor reads it; the same holds for
            /// every list property below. The element type still resolves to the nested
            /// EventDetails class, because a type argument is looked up among types only.
            /// </summary>
            public List<EventDetails> EventDetails
            {
                get
                {
                    return mEventDetails;
                }
                set
                {
                    mEventDetails = value;
                }
            }
            /// <summary>
            /// The four Results lists are independent of one another; no index or code in this
            /// class ties a row in one list to a row in another.
            /// </summary>
            public List<FixturesGridValues> ResultsValues
            {
                get
                {
                    return mResultsValues;
                }
                set
                {
                    mResultsValues = value;
                }
            }
            /// <summary>
            /// Rows are FixtureTeam pairs of code and description; the list may hold duplicates,
            /// since a List does no de-duplication.
            /// </summary>
            public List<FixtureTeam> ResultsTeams
            {
                get
                {
                    return mResultsTeams;
                }
                set
                {
                    mResultsTeams = value;
                }
            }
            /// <summary>
            /// Holds FixtureOppoTeam rows; nothing here checks that their TEAMCODE values match the
            /// team codes used in ResultsValues.
            /// </summary>
            public List<FixtureOppoTeam> ResultsOppoTeams
            {
                get
                {
                    return mResultsOppoTeams;
                }
                set
                {
                    mResultsOppoTeams = value;
                }
            }
            /// <summary>
            /// CompetitionVal rows are stored as given, in the order added; no sorting or lookup by
            /// code happens here.
            /// </summary>
            public List<CompetitionVal> ResultsCompValues
            {
                get
                {
                    return mResultsCompValues;
                }
                set
                {
                    mResultsCompValues = value;
                }
            }

            /// <summary>
            /// In expressions inside PlayerHomeLists, homeHistory means this property, while in
            /// type positions such as List&lt;homeHistory&gt; it means the nested class. The same
            /// split applies to homeFitness and homeRecentForm.
            /// </summary>
            public List<homeHistory> homeHistory
            {
                get
                {
                    return mhomeHistory;
                }
                set
                {
                    mhomeHistory = value;
                }
            }
            /// <summary>
            /// A list of homeFitness rows, the same row type as the four lists that follow, so a
            /// change to that class affects all five.
            /// </summary>
            public List<homeFitness> homeFitness
            {
                get
                {
                    return mhomeFitness;
                }
                set
                {
                    mhomeFitness = value;
                }
            }

            /// <summary>
            /// Each homeRecentForm row keeps its counts as text, so any totals across rows need
            /// parsing by the consumer.
            /// </summary>
            public List<homeRecentForm> homeRecentForm
            {
                get
                {
                    return mhomeRecentForm;
                }
                set
                {
                    mhomeRecentForm = value;
                }
            }

            /// <summary>
            /// testDates reuses the full homeFitness row, so each entry also carries test code,
            /// name, value and player name slots, which stay null unless set.
            /// </summary>
            public List<homeFitness> testDates
            {
                get
                {
                    return mtestDates;
                }
                set
                {
                    mtestDates = value;
                }
            }

            /// <summary>
            /// homeFitnessBars and homeFitnessLines hold the same row type and are kept apart only
            /// by which property holds them.
            /// </summary>
            public List<homeFitness> homeFitnessBars
            {
                get
                {
                    return mhomeFitnessBars;
                }
                set
                {
                    mhomeFitnessBars = value;
                }
            }

            public List<homeFitness> homeFitnessLines
            {
                get
                {
                    return mhomeFitnessLines;
                }
                set
                {
                    mhomeFitnessLines = value;
                }
            }
            /// <summary>
            /// testsList is the fifth list typed as homeFitness; like the others it is null until
            /// assigned.
            /// </summary>
            public List<homeFitness> testsList
            {
                get
                {
                    return mtestsList;
                }
                set
                {
                    mtestsList = value;
                }
            }

        }
        /// <summary>
        /// Describes one event as nine strings. Start and end dates and times are separate text
        /// members, so nothing here combines them or checks that the end follows the start.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class EventDetails
        {
            /// <summary>
            /// Each backing field starts null and is set only through its property, by the
            /// serializer or by code.
            /// </summary>
            string mEventCode;
            string mEventName;
            string mEventTypeCode;
            string mEventTypeDesc;
            string mEventStartTime;
            string mEventEndTime;
            string mEventStartDate;
            string mEventEndDate;
            string mEventVenue;
            /// <summary>
            /// The short attribute name works through the System.Runtime.Serialization using
            /// directive. No Name is set, so each member is serialized under its property name.
            /// </summary>
            [DataMemberAttribute()]
            public string EventCode
            {
                get
                {
                    return mEventCode;
                }
                set
                {
                    mEventCode = value;
                }
            }
            [DataMemberAttribute()]
            public string EventName
            {
                get
                {
                    return mEventName;
                }
                set
                {
                    mEventName = value;
                }
            }
            [DataMemberAttribute()]
            public string EventTypeCode
            {
                get
                {
                    return mEventTypeCode;
                }
                set
                {
                    mEventTypeCode = value;
                }
            }
            [DataMemberAttribute()]
            public string EventTypeDesc
            {
                get
                {
                    return mEventTypeDesc;
                }
                set
                {
                    mEventTypeDesc = value;
                }
            }
            /// <summary>
            /// Times are kept apart from dates, and in both the text form is the producer's;
            /// nothing here parses them.
            /// </summary>
            [DataMemberAttribute()]
            public string EventStartTime
            {
                get
                {
                    return mEventStartTime;
                }
                set
                {
                    mEventStartTime = value;
                }
            }
            [DataMemberAttribute()]
            public string EventEndTime
            {
                get
                {
                    return mEventEndTime;
                }
                set
                {
                    mEventEndTime = value;
                }
            }
            [DataMemberAttribute()]
            public string EventStartDate
            {
                get
                {
                    return mEventStartDate;
                }
                set
                {
                    mEventStartDate = value;
                }
            }
            [DataMemberAttribute()]
            public string EventEndDate
            {
                get
                {
                    return mEventEndDate;
                }
                set
                {
                    mEventEndDate = value;
                }
            }
            [DataMemberAttribute()]
            public string EventVenue
            {
                get
                {
                    return mEventVenue;
                }
                set
                {
                    mEventVenue = value;
                }
            }
        }


        /// <summary>
        /// One fixture or result row of 26 string members: two teams with codes and logos, ground,
        /// round, competition, match code, four innings scores with their overs, a result text, a
        /// target and dates. Every member sets Name explicitly, which fixes the wire name apart
        /// from the C# property name.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class FixturesGridValues
        {
            string mDateTime;
            string mTeamA;
            string mTeamB;
            string mTeamACode;
            string mTeamBCode;
            string mTeamALogo;
            string mTeamBLogo;
            string mGround;
            string mGroundCode;
            string mRound;
            string mMenorWomen;
            string mMatchCenter;
            string mCOMPETITIONNAME;
            string mRESULTSCOREURL;
            string mMATCHCODE;
            string mFIRSTINNINGSSCORE;
            string mSECONDINNINGSSCORE;
            string mTHIRDINNINGSSCORE;
            string mFOURTHINNINGSSCORE;
            string mFIRSTINNINGSOVERS;
            string mSECONDINNINGSOVERS;
            string mTHIRDINNINGSOVERS;
            string mFOURTHINNINGSOVERS;
            string mMATCHRESULTORRUNSREQURED;
            string mTARGET;
            string mMatchDate;
            /// <summary>
            /// In an expression such as DateTime.Now inside this class, the simple name DateTime
            /// binds to this string property, so code added here that needs the struct must write
            /// System.DateTime.
            /// </summary>
            [DataMemberAttribute(Name = "DateTime")]
            public string DateTime
            {
                get
                {
                    return mDateTime;
                }
                set
                {
                    mDateTime = value;
                }
            }
            [DataMemberAttribute(Name = "TeamA")]
            public string TeamA
            {
                get
                {
                    return mTeamA;
                }
                set
                {
                    mTeamA = value;
                }
            }
            [DataMemberAttribute(Name = "TeamB")]
            public string TeamB
            {
                get
                {
                    return mTeamB;
                }
                set
                {
                    mTeamB = value;
                }
            }
            [DataMemberAttribute(Name = "TeamACode")]
            public string TeamACode
            {
                get
                {
                    return mTeamACode;
                }
                set
                {
                    mTeamACode = value;
                }
            }
            [DataMemberAttribute(Name = "TeamBCode")]
            public string TeamBCode
            {
                get
                {
                    return mTeamBCode;
                }
                set
                {
                    mTeamBCode = value;
                }
            }
            [DataMemberAttribute(Name = "TeamALogo")]
            public string TeamALogo
            {
                get
                {
                    return mTeamALogo;
                }
                set
                {
                    mTeamALogo = value;
                }
            }
            /// <summary>
            /// The wire name is TeamBogo, not the property name, so this value is serialized under
            /// TeamBogo. A peer reading TeamBLogo gets null, and changing the Name would change the
            /// contract for peers that already use TeamBogo.
            /// </summary>
            [DataMemberAttribute(Name = "TeamBogo")]
            public string TeamBLogo
            {
                get
                {
                    return mTeamBLogo;
                }
                set
                {
                    mTeamBLogo = value;
                }
            }
            [DataMemberAttribute(Name = "Ground")]
            public string Ground
            {
                get
                {
                    return mGround;
                }
                set
                {
                    mGround = value;
                }
            }
            [DataMemberAttribute(Name = "GroundCode")]
            public string GroundCode
            {
                get
                {
                    return mGroundCode;
                }
                set
                {
                    mGroundCode = value;
                }
            }
            [DataMemberAttribute(Name = "Round")]
            public string Round
            {
                get
                {
                    return mRound;
                }
                set
                {
                    mRound = value;
                }
            }
            /// <summary>
            /// Free text; no set of allowed values is enforced.
            /// </summary>
            [DataMemberAttribute(Name = "MenorWomen")]
            public string MenorWomen
            {
                get
                {
                    return mMenorWomen;
                }
                set
                {
                    mMenorWomen = value;
                }
            }
            [DataMemberAttribute(Name = "MatchCenter")]
            public string MatchCenter
            {
                get
                {
                    return mMatchCenter;
                }
                set
                {
                    mMatchCenter = value;
                }
            }
            [DataMemberAttribute(Name = "COMPETITIONNAME")]
            public string COMPETITIONNAME
            {
                get
                {
                    return mCOMPETITIONNAME;
                }
                set
                {
                    mCOMPETITIONNAME = value;
                }
            }
            /// <summary>
            /// Held as a plain string; it is not checked to be a well-formed URI.
            /// </summary>
            [DataMemberAttribute(Name = "RESULTSCOREURL")]
            public string RESULTSCOREURL
            {
                get
                {
                    return mRESULTSCOREURL;
                }
                set
                {
                    mRESULTSCOREURL = value;
                }
            }
            [DataMemberAttribute(Name = "MATCHCODE")]
            public string MATCHCODE
            {
                get
                {
                    return mMATCHCODE;
                }
                set
                {
                    mMATCHCODE = value;
                }
            }
            /// <summary>
            /// The four score slots and four overs slots pair by position. Unset slots stay null,
            /// and because EmitDefaultValue keeps its default of true they are still written, as
            /// null members.
            /// </summary>
            [DataMemberAttribute(Name = "FIRSTINNINGSSCORE")]
            public string FIRSTINNINGSSCORE
            {
                get
                {
                    return mFIRSTINNINGSSCORE;
                }
                set
                {
                    mFIRSTINNINGSSCORE = value;
                }
            }
            [DataMemberAttribute(Name = "SECONDINNINGSSCORE")]
            public string SECONDINNINGSSCORE
            {
                get
                {
                    return mSECONDINNINGSSCORE;
                }
                set
                {
                    mSECONDINNINGSSCORE = value;
                }
            }
            [DataMemberAttribute(Name = "THIRDINNINGSSCORE")]
            public string THIRDINNINGSSCORE
            {
                get
                {
                    return mTHIRDINNINGSSCORE;
                }
                set
                {
                    mTHIRDINNINGSSCORE = value;
                }
            }
            [DataMemberAttribute(Name = "FOURTHINNINGSSCORE")]
            public string FOURTHINNINGSSCORE
            {
                get
                {
                    return mFOURTHINNINGSSCORE;
                }
                set
                {
                    mFOURTHINNINGSSCORE = value;
                }
            }
            [DataMemberAttribute(Name = "FIRSTINNINGSOVERS")]
            public string FIRSTINNINGSOVERS
            {
                get
                {
                    return mFIRSTINNINGSOVERS;
                }
                set
                {
                    mFIRSTINNINGSOVERS = value;
                }
            }
            [DataMemberAttribute(Name = "SECONDINNINGSOVERS")]
            public string SECONDINNINGSOVERS
            {
                get
                {
                    return mSECONDINNINGSOVERS;
                }
                set
                {
                    mSECONDINNINGSOVERS = value;
                }
            }
            [DataMemberAttribute(Name = "THIRDINNINGSOVERS")]
            public string THIRDINNINGSOVERS
            {
                get
                {
                    return mTHIRDINNINGSOVERS;
                }
                set
                {
                    mTHIRDINNINGSOVERS = value;
                }
            }
            [DataMemberAttribute(Name = "FOURTHINNINGSOVERS")]
            public string FOURTHINNINGSOVERS
            {
                get
                {
                    return mFOURTHINNINGSOVERS;
                }
                set
                {
                    mFOURTHINNINGSOVERS = value;
                }
            }
            /// <summary>
            /// A single free-text member; nothing in the class marks which kind of text it holds,
            /// so a consumer must tell that from the text.
            /// </summary>
            [DataMemberAttribute(Name = "MATCHRESULTORRUNSREQURED")]
            public string MATCHRESULTORRUNSREQURED
            {
                get
                {
                    return mMATCHRESULTORRUNSREQURED;
                }
                set
                {
                    mMATCHRESULTORRUNSREQURED = value;
                }
            }
            /// <summary>
            /// Kept as text, so a target of 250 arrives as "250" and must be parsed by the
            /// consumer; int.Parse throws on null or on an empty string.
            /// </summary>
            [DataMemberAttribute(Name = "TARGET")]
            public string TARGET
            {
                get
                {
                    return mTARGET;
                }
                set
                {
                    mTARGET = value;
                }
            }
            /// <summary>
            /// A second date-like member alongside DateTime; the two are set independently, and
            /// neither is derived from the other here.
            /// </summary>
            [DataMemberAttribute(Name = "MatchDate")]
            public string MatchDate
            {
                get
                {
                    return mMatchDate;
                }
                set
                {
                    mMatchDate = value;
                }
            }
        }

        /// <summary>
        /// A two-string code and description pair; no link between the two is checked.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class FixtureTeam
        {
            string mMetasubCode;
            string mMetasubCodeDescription;
            [DataMemberAttribute(Name = "MetasubCode")]
            public string MetasubCode
            {
                get
                {
                    return mMetasubCode;
                }
                set
                {
                    mMetasubCode = value;
                }
            }
            [DataMemberAttribute(Name = "MetasubCodeDescription")]
            public string MetasubCodeDescription
            {
                get
                {
                    return mMetasubCodeDescription;
                }
                set
                {
                    mMetasubCodeDescription = value;
                }
            }
        }

        /// <summary>
        /// Four strings per row. COMPETITIONNAME also appears in FixturesGridValues and
        /// CompetitionVal under the same wire name, but each class stores its own copy.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class FixtureOppoTeam
        {
            string mTEAMCODE;
            string mASSOCIATIONTEAMNAME;
            string mASSOCIATIONTEAMCATEGORY;
            string mCOMPETITIONNAME;
            [DataMemberAttribute(Name = "TEAMCODE")]
            public string TEAMCODE
            {
                get
                {
                    return mTEAMCODE;
                }
                set
                {
                    mTEAMCODE = value;
                }
            }
            [DataMemberAttribute(Name = "ASSOCIATIONTEAMNAME")]
            public string ASSOCIATIONTEAMNAME
            {
                get
                {
                    return mASSOCIATIONTEAMNAME;
                }
                set
                {
                    mASSOCIATIONTEAMNAME = value;
                }
            }
            [DataMemberAttribute(Name = "ASSOCIATIONTEAMCATEGORY")]
            public string ASSOCIATIONTEAMCATEGORY
            {
                get
                {
                    return mASSOCIATIONTEAMCATEGORY;
                }
                set
                {
                    mASSOCIATIONTEAMCATEGORY = value;
                }
            }

            [DataMemberAttribute(Name = "COMPETITIONNAME")]
            public string COMPETITIONNAME
            {
                get
                {
                    return mCOMPETITIONNAME;
                }
                set
                {
                    mCOMPETITIONNAME = value;
                }
            }
        }

        /// <summary>
        /// Three strings: a competition code, its name and MENWOMEN; nothing checks that a code is
        /// unique across rows of a list.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class CompetitionVal
        {
            string mCOMPETITIONCODE;
            string mCOMPETITIONNAME;
            string mMENWOMEN;
            [DataMemberAttribute(Name = "COMPETITIONCODE")]
            public string COMPETITIONCODE
            {
                get
                {
                    return mCOMPETITIONCODE;
                }
                set
                {
                    mCOMPETITIONCODE = value;
                }
            }
            [DataMemberAttribute(Name = "COMPETITIONNAME")]
            public string COMPETITIONNAME
            {
                get
                {
                    return mCOMPETITIONNAME;
                }
                set
                {
                    mCOMPETITIONNAME = value;
                }
            }
            [DataMemberAttribute(Name = "MENWOMEN")]
            public string MENWOMEN
            {
                get
                {
                    return mMENWOMEN;
                }
                set
                {
                    mMENWOMEN = value;
                }
            }
        }


        /// <summary>
        /// One assessment row of five strings; AssessmentDate is text like the other dates, so
        /// sorting rows by it sorts them as strings, not in date order, unless the consumer parses
        /// it.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class homeHistory
        {
            string mModuleCode;
            string mModuleName;
            string mAssessmentCode;
            string mAssessmentName;
            string mAssessmentDate;
            [DataMemberAttribute(Name = "ModuleCode")]
            public string ModuleCode
            {
                get
                {
                    return mModuleCode;
                }
                set
                {
                    mModuleCode = value;
                }
            }
            [DataMemberAttribute(Name = "ModuleName")]
            public string ModuleName
            {
                get
                {
                    return mModuleName;
                }
                set
                {
                    mModuleName = value;
                }
            }
            [DataMemberAttribute(Name = "AssessmentCode")]
            public string AssessmentCode
            {
                get
                {
                    return mAssessmentCode;
                }
                set
                {
                    mAssessmentCode = value;
                }
            }
            [DataMemberAttribute(Name = "AssessmentName")]
            public string AssessmentName
            {
                get
                {
                    return mAssessmentName;
                }
                set
                {
                    mAssessmentName = value;
                }
            }
            [DataMemberAttribute(Name = "AssessmentDate")]
            public string AssessmentDate
            {
                get
                {
                    return mAssessmentDate;
                }
                set
                {
                    mAssessmentDate = value;
                }
            }

        }
        /// <summary>
        /// The shared row type for five lists of PlayerHomeLists, with one test result per row; all
        /// five members are strings, including the measured value.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class homeFitness
        {
            string mtestDate;
            string mtestCode;
            string mtestName;
            string mvalue;
            string mplayerName;
            [DataMemberAttribute(Name = "testDate")]
            public string testDate
            {
                get
                {
                    return mtestDate;
                }
                set
                {
                    mtestDate = value;
                }
            }
            [DataMemberAttribute(Name = "testCode")]
            public string testCode
            {
                get
                {
                    return mtestCode;
                }
                set
                {
                    mtestCode = value;
                }
            }
            [DataMemberAttribute(Name = "testName")]
            public string testName
            {
                get
                {
                    return mtestName;
                }
                set
                {
                    mtestName = value;
                }
            }
            /// <summary>
            /// Because this property is named value, inside its own setter the word value is the
            /// implicit setter parameter, not the property, so mvalue = value stores the incoming
            /// argument.
            /// </summary>
            [DataMemberAttribute(Name = "value")]
            public string value
            {
                get
                {
                    return mvalue;
                }
                set
                {
                    mvalue = value;
                }
            }
            [DataMemberAttribute(Name = "playerName")]
            public string playerName
            {
                get
                {
                    return mplayerName;
                }
                set
                {
                    mplayerName = value;
                }
            }

        }

        /// <summary>
        /// One recent-form row: a competition, a format and four tallies, all strings.
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute()]
        public class homeRecentForm
        {
            string mcompetitionCode;
            string mcompetitionName;
            string mformat;
            string mmatches;
            string mbats;
            string mbowls;
            string mcatches;
            string mstumpings;
            [DataMemberAttribute(Name = "competitionCode")]
            public string competitionCode
            {
                get
                {
                    return mcompetitionCode;
                }
                set
                {
                    mcompetitionCode = value;
                }
            }
            [DataMemberAttribute(Name = "competitionName")]
            public string competitionName
            {
                get
                {
                    return mcompetitionName;
                }
                set
                {
                    mcompetitionName = value;
                }
            }
            [DataMemberAttribute(Name = "format")]
            public string format
            {
                get
                {
                    return mformat;
                }
                set
                {
                    mformat = value;
                }
            }
            /// <summary>
            /// The counts are text, so a consumer must parse matches, bats, bowls, catches and
            /// stumpings; a row with "12" matches holds the string "12", and int.Parse fails on
            /// null or empty.
            /// </summary>
            [DataMemberAttribute(Name = "matches")]
            public string matches
            {
                get
                {
                    return mmatches;
                }
                set
                {
                    mmatches = value;
                }
            }
            [DataMemberAttribute(Name = "bats")]
            public string bats
            {
                get
                {
                    return mbats;
                }
                set
                {
                    mbats = value;
                }
            }
            [DataMemberAttribute(Name = "bowls")]
            public string bowls
            {
                get
                {
                    return mbowls;
                }
                set
                {
                    mbowls = value;
                }
            }
            [DataMemberAttribute(Name = "catches")]
            public string catches
            {
                get
                {
                    return mcatches;
                }
                set
                {
                    mcatches = value;
                }
            }
            /// <summary>
            /// The last member of the row; like the other tallies it is null until set, and it is
            /// serialized under the name stumpings.
            /// </summary>
            [DataMemberAttribute(Name = "stumpings")]
            public string stumpings
            {
                get
                {
                    return mstumpings;
                }
                set
                {
                    mstumpings = value;
                }
            }

        }

    }
}
