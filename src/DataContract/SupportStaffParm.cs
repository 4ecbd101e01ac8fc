/*
 * Defines SupportStaffParm, a flat record of codes and display names for client, member, staff
 * type, level, game and team, with audit fields and two string lists. SupportStaff_DC carries six
 * lists of these records with a boolean status and a message. Every list uses the same record
 * type, so which members are filled depends on the list and is not fixed here. All values, dates
 * included, are plain strings that pass through unchecked.
 */
namespace ALRILIX.DataContract
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
   public class SupportStaffParm
    {
        /// <summary>
        /// This field backs Clientcode despite its name, while Membercode below uses the separate
        /// field membercode. Keep the two pairings apart when editing, or client and member values
        /// will cross over.
        /// </summary>
        private string member;

        [DataMember(Name = "Clientcode")]
        public string Clientcode
        {
            get
            {
                return member;
            }
            set
            {
                member = value;
            }
        }


        private string code;

        [DataMember(Name = "Code")]
        public string Code
        {
            get { return code; }
            set { code = value; }


        }


        private string membercode;

        [DataMember(Name = "Membercode")]
        public string Membercode
        {
            get { return membercode; }
            set { membercode = value; }


        }

        private string membername;

        [DataMember(Name = "MemberName")]
        public string MemberName
        {
            get { return membername; }
            set { membername = value; }


        }



        private string stafftype;

        /// <summary>
        /// Code and name members such as Stafftype and StafftypeName are independent fields.
        /// Setting one never updates the other, so the sender must keep each pair consistent.
        /// </summary>
        [DataMember(Name = "Stafftype")]
        public string Stafftype
        {
            get { return stafftype; }
            set { stafftype = value; }


        }


        private string stafftypename;

        [DataMember(Name = "StafftypeName")]
        public string StafftypeName
        {
            get { return stafftypename; }
            set { stafftypename = value; }


        }

        private string levels;

        [DataMember(Name = "Levels")]
        public string Levels
        {
            get { return levels; }
            set { levels = value ; }


        }

        private string levelsname;

        [DataMember(Name = "LevelsName")]
        public string LevelsName
        {
            get { return levelsname; }
            set { levelsname = value; }


        }


        private string recordstatus;

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus
        {
            get { return recordstatus; }
            set { recordstatus = value; }


        }

        private string createdby;

        [DataMember(Name = "Createdby")]
        public string Createdby
        {
            get { return createdby; }
            set { createdby = value; }


        }

        private string createddate;

        /// <summary>
        /// The audit dates are strings, so their format is whatever the producer writes, and
        /// comparing two of them is a text comparison unless they are parsed first.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate
        {
            get { return createddate; }
            set { createddate = value; }


        }


        private string modifiedby;

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby
        {
            get { return modifiedby; }
            set { modifiedby = value; }


        }



        private string modifieddate;

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate
        {
            get { return modifieddate; }
            set { modifieddate = value; }


        }
        private string game;

        [DataMember(Name = "Game")]
        public string Game
        {
            get { return game; }
            set { game = value; }


        }

        private string gamename;

        [DataMember(Name = "GameName")]
        public string GameName
        {
            get { return gamename; }
            set { gamename = value; }


        }

        private string team;

        [DataMember(Name = "Team")]
        public string Team
        {
            get { return team; }
            set { team = value; }


        }


        private string teamname;

        [DataMember(Name = "TeamName")]
        public string TeamName
        {
            get { return teamname; }
            set { teamname = value; }


        }


        private string status;

        /// <summary>
        /// Status here is a string, while SupportStaff_DC.Status is a bool. The same key Status
        /// carries different types in the two contracts.
        /// </summary>
        [DataMember(Name = "Status")]
        public string Status
        {
            get { return status; }
            set { status = value; }


        }





        /// <summary>
        /// Both string lists start null, so a consumer must handle null as well as an empty list.
        /// </summary>
        private List<string> listteam = null;
        [DataMember(Name = "lstTeam")]
        public List<string> lstTeam
        {
            get { return listteam; }
            set { listteam = value; }
        }

        private List<string> listgame = null;
        [DataMember(Name = "lstGame")]
        public List<string> lstGame
        {
            get { return listgame; }
            set { listgame = value; }
        }



        private string levelsdatacode;

        [DataMember(Name = "LevelsDatacode")]
        public string LevelsDatacode
        {
            get { return levelsdatacode; }
            set { levelsdatacode = value; }


        }
    }

    /// <summary>
    /// The six lists are public fields rather than properties. DataMember applies to them in the
    /// same way, and each stays null until assigned.
    /// </summary>
    [DataContract]
    public class SupportStaff_DC
    {
        [DataMember(Name = "lstLevels")]
        public List<SupportStaffParm> lstLevels;
        [DataMember(Name = "lstStafftype")]
        public List<SupportStaffParm> lstStafftype;
        [DataMember(Name = "lstTeams")]
        public List<SupportStaffParm> lstTeams;
        [DataMember(Name = "lstGames")]
        public List<SupportStaffParm> lstGames;
        [DataMember(Name = "lstSupportStaff")]
        public List<SupportStaffParm> lstSupportStaff;
        [DataMember(Name = "lstMember")]
        public List<SupportStaffParm> lstMember;
        /// <summary>
        /// Unlike SupportStaffParm.Status, this is a bool and reads false unless set.
        /// </summary>
        [DataMember(Name = "Status")]
        public bool Status { get; set; }
        [DataMember(Name = "Message")]
        public string Message { get; set; }
    }
}
