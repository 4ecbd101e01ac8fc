using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using System.IO;
using System.Web;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Activation;
using HttpMultipartParser;
using ALRILIX.AndroidDataContract;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        #region ILLNESS DETAILS

        /// FETCHILLNESS
        public Stream FETCH_ILLNESS(string CLIENTCODE)
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_FETCHILLNESSDETAILS", _SQlCon);
                    _SQlCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);
                    _SQlCmd.CommandType = CommandType.StoredProcedure;
                    _SQlCon.Open();
                    DataSet _SQlDataSet = new DataSet();
                    _SQlDataAdapter.Fill(_SQlDataSet);
                    FetchIllness _TempobjFetIll = new FetchIllness();
                    List<Illness> _TempObjillness = new List<Illness>();
                    for (int i = 0; i < _SQlDataSet.Tables[0].Rows.Count; i++)
                    {
                        Illness _temp = new Illness();
                        _temp.teamCode = _SQlDataSet.Tables[0].Rows[i]["TEAMCODE"].ToString();
                        _temp.teamName = _SQlDataSet.Tables[0].Rows[i]["TEAMNAME"].ToString();
                        _temp.dateOnSet = _SQlDataSet.Tables[0].Rows[i]["DATEONSET"].ToString();
                        _temp.illnessName = _SQlDataSet.Tables[0].Rows[i]["ILLNESSNAME"].ToString();
                        _temp.chiefCompliant = _SQlDataSet.Tables[0].Rows[i]["CHIEFCOMPLIANT"].ToString();
                        _temp.affectedSystemCode = _SQlDataSet.Tables[0].Rows[i]["AFFECTEDSYSTEMCODE"].ToString();
                        _temp.affectedSystemName = _SQlDataSet.Tables[0].Rows[i]["AFFECTEDSYSTEMNAME"].ToString();
                        _temp.mainSymptomCode = _SQlDataSet.Tables[0].Rows[i]["MAINSYMPTOMCODE"].ToString();
                        _temp.mainSymptomName = _SQlDataSet.Tables[0].Rows[i]["MAINSYMPTOMNAME"].ToString();
                        _temp.causeOfIllnessCode = _SQlDataSet.Tables[0].Rows[i]["CAUSEOFILLNESS"].ToString();
                        _temp.causeOfIllnessName = _SQlDataSet.Tables[0].Rows[i]["CAUSEOFILLNESS"].ToString();
                        _temp.expertOpinionTaken = _SQlDataSet.Tables[0].Rows[i]["EXPERTOPINIONTAKEN"].ToString();
                        _temp.expertedDateofRecovery = _SQlDataSet.Tables[0].Rows[i]["EXPECTEDDATEOFRECOVERY"].ToString();
                        _temp.gameCode = _SQlDataSet.Tables[0].Rows[i]["GAMECODE"].ToString();
                        _temp.gameName = _SQlDataSet.Tables[0].Rows[i]["GAMENAME"].ToString();
                        _temp.xRay = _SQlDataSet.Tables[0].Rows[i]["XRAYS"].ToString();
                        _temp.ctScan = _SQlDataSet.Tables[0].Rows[i]["CTSCANS"].ToString();
                        _temp.mriScan = _SQlDataSet.Tables[0].Rows[i]["MRISCANS"].ToString();
                        _temp.bloodTest = _SQlDataSet.Tables[0].Rows[i]["BLOODTEST"].ToString();
                        _temp.playerCode = _SQlDataSet.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        _temp.playerName = _SQlDataSet.Tables[0].Rows[i]["PLAYERNAME"].ToString();
                        _temp.illnessCode = _SQlDataSet.Tables[0].Rows[i]["ILLNESSCODE"].ToString();
                        _TempObjillness.Add(_temp);
                    }
                    _TempobjFetIll.IllnessDetails = _TempObjillness;
                    return CommonUtils.WriteJson(_TempobjFetIll);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // FETCH_TEAM_BY_GAME  

        public Stream FETCH_TEAM_BY_GAME(string CLIENTCODE, string GAMECODE)
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_FETCH_TEAM_BY_GAME", _SQlCon);
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);
                    _SQlCmd.CommandType = CommandType.StoredProcedure;
                    _SQlCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    _SQlCmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = GAMECODE;
                    _SQlCon.Open();
                    DataSet _DSet = new DataSet();
                    _SQlDataAdapter.Fill(_DSet);
                    TeambyGame _TempobjTeambyGame = new TeambyGame();
                    List<AndroidDataContract.TeamGame> _objTeamByGame = new List<AndroidDataContract.TeamGame>();
                    for (int i = 0; i < _DSet.Tables[0].Rows.Count; i++)
                    {
                        AndroidDataContract.TeamGame _temp = new AndroidDataContract.TeamGame();
                        _temp.TeamCode = _DSet.Tables[0].Rows[i]["TEAMCODE"].ToString();
                        _temp.TeamName = _DSet.Tables[0].Rows[i]["TEAMNAME"].ToString();
                        _objTeamByGame.Add(_temp);
                    }
                    _TempobjTeambyGame.TeamByGameList = _objTeamByGame;
                    return CommonUtils.WriteJson(_TempobjTeambyGame);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // FETCH_PLAYER_BY_TEAM_GAME




        public Stream FETCH_PLAYER_BY_TEAM_GAME(string CLIENTCODE, string GAMECODE)
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_FETCH_PLAYERS_BY_TEAM", _SQlCon);
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);
                    _SQlCmd.CommandType = CommandType.StoredProcedure;
                    _SQlCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    _SQlCmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = GAMECODE;
                    _SQlCon.Open();
                    DataSet _DSet = new DataSet();
                    _SQlDataAdapter.Fill(_DSet);
                    PlayerByTeam _TempobjPlayerByTeam = new PlayerByTeam();
                    List<AndroidDataContract.PlayerGame> _objListTeamPlayer = new List<AndroidDataContract.PlayerGame>();
                    for (int i = 0; i < _DSet.Tables[0].Rows.Count; i++)
                    {
                        AndroidDataContract.PlayerGame _temp = new AndroidDataContract.PlayerGame();
                        _temp.PlayerCode = _DSet.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        _temp.PlayerName = _DSet.Tables[0].Rows[i]["PLAYERNAME"].ToString();
                        _temp.TeamCode = _DSet.Tables[0].Rows[i]["TEAMCODE"].ToString();
                        _objListTeamPlayer.Add(_temp);
                    }
                    _TempobjPlayerByTeam.PlayerByGameList = _objListTeamPlayer;
                    return CommonUtils.WriteJson(_TempobjPlayerByTeam);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// FETCH_ILLNESS_METADATA

        public Stream FETCH_ILLNESS_METADATA()
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_FETCHILLNESSMETADATA", _SQlCon);
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);
                    _SQlCmd.CommandType = CommandType.StoredProcedure;
                    _SQlCon.Open();
                    DataSet _SQlDataSet = new DataSet();
                    _SQlDataAdapter.Fill(_SQlDataSet);
                    IllnessDetails _temp = new IllnessDetails();
                    List<IllnessMetaData> _GameType = new List<IllnessMetaData>();
                    for (int i = 0; i < _SQlDataSet.Tables[0].Rows.Count; i++)
                    {
                        IllnessMetaData _IllMetaData = new IllnessMetaData();
                        _IllMetaData.IllnessMetaSubCode = _SQlDataSet.Tables[0].Rows[i]["METASUBCODE"].ToString();
                        _IllMetaData.IlnessMetaDataTypeCode = _SQlDataSet.Tables[0].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        _GameType.Add(_IllMetaData);
                    }
                    _temp.GameType = _GameType;
                    List<IllnessMetaData> _AffectedSystem = new List<IllnessMetaData>();
                    for (int i = 0; i < _SQlDataSet.Tables[1].Rows.Count; i++)
                    {
                        IllnessMetaData _IllMetaData = new IllnessMetaData();
                        _IllMetaData.IllnessMetaSubCode = _SQlDataSet.Tables[1].Rows[i]["METASUBCODE"].ToString();
                        _IllMetaData.IlnessMetaDataTypeCode = _SQlDataSet.Tables[1].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        _AffectedSystem.Add(_IllMetaData);
                    }
                    _temp.AffectedSystem = _AffectedSystem;
                    List<IllnessMetaData> _MainSymptoms = new List<IllnessMetaData>();
                    for (int i = 0; i < _SQlDataSet.Tables[2].Rows.Count; i++)
                    {
                        IllnessMetaData _IllMetaData = new IllnessMetaData();
                        _IllMetaData.IllnessMetaSubCode = _SQlDataSet.Tables[2].Rows[i]["METASUBCODE"].ToString();
                        _IllMetaData.IlnessMetaDataTypeCode = _SQlDataSet.Tables[2].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        _MainSymptoms.Add(_IllMetaData);
                    }
                    _temp.MainSymptoms = _MainSymptoms;
                    List<IllnessMetaData> _CauseOfIllness = new List<IllnessMetaData>();
                    for (int i = 0; i < _SQlDataSet.Tables[3].Rows.Count; i++)
                    {
                        IllnessMetaData _IllMetaData = new IllnessMetaData();
                        _IllMetaData.IllnessMetaSubCode = _SQlDataSet.Tables[3].Rows[i]["METASUBCODE"].ToString();
                        _IllMetaData.IlnessMetaDataTypeCode = _SQlDataSet.Tables[3].Rows[i]["METASUBCODEDESCRIPTION"].ToString();
                        _CauseOfIllness.Add(_IllMetaData);
                    }
                    _temp.CauseOfIllness = _CauseOfIllness;
                    return CommonUtils.WriteJson(_temp);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// FETCH_ILLNESS
        public Stream FETCH_ILLNESS()
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_FETCHILLNESSDETAILS", _SQlCon);
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);
                    _SQlCmd.CommandType = CommandType.StoredProcedure;
                    _SQlCon.Open();
                    DataSet _SQlDataSet = new DataSet();
                    _SQlDataAdapter.Fill(_SQlDataSet);
                    FetchIllness _TempobjFetIll = new FetchIllness();
                    List<Illness> _TempObjillness = new List<Illness>();
                    for (int i = 0; i < _SQlDataSet.Tables[0].Rows.Count; i++)
                    {
                        Illness _temp = new Illness();
                        _temp.teamCode = _SQlDataSet.Tables[0].Rows[i]["TEAMCODE"].ToString();
                        _temp.teamName = _SQlDataSet.Tables[0].Rows[i]["TEAMNAME"].ToString();
                        _temp.dateOnSet = _SQlDataSet.Tables[0].Rows[i]["DATEONSET"].ToString();
                        _temp.illnessName = _SQlDataSet.Tables[0].Rows[i]["ILLNESSNAME"].ToString();
                        _temp.chiefCompliant = _SQlDataSet.Tables[0].Rows[i]["CHIEFCOMPLIANT"].ToString();
                        _temp.affectedSystemCode = _SQlDataSet.Tables[0].Rows[i]["AFFECTEDSYSTEMCODE"].ToString();
                        _temp.affectedSystemName = _SQlDataSet.Tables[0].Rows[i]["AFFECTEDSYSTEMNAME"].ToString();
                        _temp.mainSymptomCode = _SQlDataSet.Tables[0].Rows[i]["MAINSYMPTOMCODE"].ToString();
                        _temp.mainSymptomName = _SQlDataSet.Tables[0].Rows[i]["MAINSYMPTOMNAME"].ToString();
                        _temp.causeOfIllnessCode = _SQlDataSet.Tables[0].Rows[i]["CAUSEOFILLNESS"].ToString();
                        _temp.causeOfIllnessName = _SQlDataSet.Tables[0].Rows[i]["CAUSEOFILLNESS"].ToString();
                        _temp.expertOpinionTaken = _SQlDataSet.Tables[0].Rows[i]["EXPERTOPINIONTAKEN"].ToString();
                        _temp.expertedDateofRecovery = _SQlDataSet.Tables[0].Rows[i]["EXPECTEDDATEOFRECOVERY"].ToString();
                        _temp.gameCode = _SQlDataSet.Tables[0].Rows[i]["GAMECODE"].ToString();
                        _temp.gameName = _SQlDataSet.Tables[0].Rows[i]["GAMENAME"].ToString();
                        _temp.xRay = _SQlDataSet.Tables[0].Rows[i]["XRAYS"].ToString();
                        _temp.ctScan = _SQlDataSet.Tables[0].Rows[i]["CTSCANS"].ToString();
                        _temp.mriScan = _SQlDataSet.Tables[0].Rows[i]["MRISCANS"].ToString();
                        _temp.bloodTest = _SQlDataSet.Tables[0].Rows[i]["BLOODTEST"].ToString();
                        _temp.playerCode = _SQlDataSet.Tables[0].Rows[i]["PLAYERCODE"].ToString();
                        _temp.playerName = _SQlDataSet.Tables[0].Rows[i]["PLAYERNAME"].ToString();
                        _temp.illnessCode = _SQlDataSet.Tables[0].Rows[i]["ILLNESSCODE"].ToString();
                        _TempObjillness.Add(_temp);
                    }
                    _TempobjFetIll.IllnessDetails = _TempObjillness;
                    return CommonUtils.WriteJson(_TempobjFetIll);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// INSERT_ILLNESS_DETAILS
        public Stream INSERT_ILLNESS_DETAILS(Stream illnessDetails)
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    string IllnessName = "";

                    MultipartFormDataParser parser = new MultipartFormDataParser(illnessDetails); // Setup the parser

                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_AND_INSERTILLNESSDETAILS", _SQlCon); // assigning sql commnad with stored procedure and connection as parameters
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);   //assigning sql data adapter with sql command
                    _SQlCmd.CommandType = CommandType.StoredProcedure;  // assigning sql command type as storedprocedure
                    _SQlCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("CLIENTCODE");
                    _SQlCmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("GAMECODE");
                    _SQlCmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("TEAMCODE");
                    _SQlCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("PLAYERCODE");
                    _SQlCmd.Parameters.Add("@DATEONSET", SqlDbType.DateTime).Value = Convert.ToDateTime(parser.GetParameterValue("DATEONSET"));
                    _SQlCmd.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("ILLNESSNAME");
                    _SQlCmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = parser.GetParameterValue("CHIEFCOMPLIANT");
                    _SQlCmd.Parameters.Add("@AFFECTEDSYSTEMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("AFFECTEDSYSTEMCODE");
                    _SQlCmd.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("MAINSYMPTOMCODE");
                    _SQlCmd.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("CAUSEOFILLNESSSYMPTOMCODE");
                    _SQlCmd.Parameters.Add("@EXPERTOPINIONTAKEN", SqlDbType.NVarChar).Value = parser.GetParameterValue("EXPERTOPINIONTAKEN");
                    _SQlCmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = parser.GetParameterValue("XRAYSFILENAME");
                    _SQlCmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("CTSCANSFILENAME");
                    _SQlCmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("MRISCANSFILENAME");
                    _SQlCmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = parser.GetParameterValue("BLOODTESTFILENAME");
                    _SQlCmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.DateTime).Value = Convert.ToDateTime(parser.GetParameterValue("EXPECTEDDATEOFRECOVERY"));
                    _SQlCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("CREATEDBY");
                    _SQlCon.Open(); // opening the connection
                    DataSet _SQlDataSet = new DataSet(); // creating the dataset
                    _SQlDataAdapter.Fill(_SQlDataSet); // filling the dataset with data adapter
                    Error _temp = new Error();

                    if (_SQlDataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        IllnessName = _SQlDataSet.Tables[0].Rows[0]["ILLNESSCODE"].ToString();
                        _temp.Status = true;
                        _temp.Message = "Success";
                        CommonUtils.storeFile(parser.GetParameterValue("XRAYSFILE"), parser.GetParameterValue("XRAYSFILENAME"), @"\ILLNESS\" + IllnessName + @"\XRAY\");
                        CommonUtils.storeFile(parser.GetParameterValue("CTSCANSFILE"), parser.GetParameterValue("CTSCANSFILENAME"), @"\ILLNESS\" + IllnessName + @"\CTSCAN\");
                        CommonUtils.storeFile(parser.GetParameterValue("MRISCANSFILE"), parser.GetParameterValue("MRISCANSFILENAME"), @"\ILLNESS\" + IllnessName + @"\MRISCAN\");
                        CommonUtils.storeFile(parser.GetParameterValue("BLOODTESTFILE"), parser.GetParameterValue("BLOODTESTFILENAME"), @"\ILLNESS\" + IllnessName + @"\BLOODTEST\");
                    }
                    else
                    {
                        _temp.Status = false;
                        _temp.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(_temp); // returning status
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        // UPDATE_ILLNESS_DETAILS

        public Stream UPDATE_ILLNESS_DETAILS(Stream illnessDetails)
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    string IllnessCodeName = "";

                    MultipartFormDataParser parser = new MultipartFormDataParser(illnessDetails); // Setup the parser

                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_AND_UPDATE_ILLNESSDETAILS", _SQlCon); // assigning sql commnad with stored procedure and connection as parameters
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);   //assigning sql data adapter with sql command
                    _SQlCmd.CommandType = CommandType.StoredProcedure;  // assigning sql command type as storedprocedure

                    _SQlCmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("ILLNESSCODE");
                    _SQlCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("CLIENTCODE");
                    _SQlCmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("GAMECODE");
                    _SQlCmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("TEAMCODE");
                    _SQlCmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("PLAYERCODE");
                    _SQlCmd.Parameters.Add("@DATEONSET", SqlDbType.DateTime).Value = Convert.ToDateTime(parser.GetParameterValue("DATEONSET"));
                    _SQlCmd.Parameters.Add("@ILLNESSNAME", SqlDbType.NVarChar).Value = parser.GetParameterValue("ILLNESSNAME");
                    _SQlCmd.Parameters.Add("@CHIEFCOMPLIANT", SqlDbType.NVarChar).Value = parser.GetParameterValue("CHIEFCOMPLIANT");
                    _SQlCmd.Parameters.Add("@AFFECTEDSYSTEMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("AFFECTEDSYSTEMCODE");
                    _SQlCmd.Parameters.Add("@MAINSYMPTOMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("MAINSYMPTOMCODE");
                    _SQlCmd.Parameters.Add("@CAUSEOFILLNESSSYMPTOMCODE", SqlDbType.NVarChar).Value = parser.GetParameterValue("CAUSEOFILLNESSSYMPTOMCODE");
                    _SQlCmd.Parameters.Add("@EXPERTOPINIONTAKEN", SqlDbType.NVarChar).Value = parser.GetParameterValue("EXPERTOPINIONTAKEN");
                    _SQlCmd.Parameters.Add("@XRAYS", SqlDbType.NVarChar).Value = parser.GetParameterValue("XRAYSFILENAME");
                    _SQlCmd.Parameters.Add("@CTSCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("CTSCANSFILENAME");
                    _SQlCmd.Parameters.Add("@MRISCANS", SqlDbType.NVarChar).Value = parser.GetParameterValue("MRISCANSFILENAME");
                    _SQlCmd.Parameters.Add("@BLOODTEST", SqlDbType.NVarChar).Value = parser.GetParameterValue("BLOODTESTFILENAME");
                    _SQlCmd.Parameters.Add("@EXPECTEDDATEOFRECOVERY", SqlDbType.DateTime).Value = Convert.ToDateTime(parser.GetParameterValue("EXPECTEDDATEOFRECOVERY"));
                    _SQlCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = parser.GetParameterValue("CREATEDBY");
                    _SQlCon.Open(); // opening the connection
                    DataSet _SQlDataSet = new DataSet(); // creating the dataset
                    _SQlDataAdapter.Fill(_SQlDataSet); // filling the dataset with data adapter
                    Error _temp = new Error();

                    if (_SQlDataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        _temp.Status = true;
                        _temp.Message = "Success";
                        IllnessCodeName = parser.GetParameterValue("ILLNESSCODE");
                        CommonUtils.storeFile(parser.GetParameterValue("XRAYSFILE"), parser.GetParameterValue("XRAYSFILENAME"), @"\ILLNESS\" + IllnessCodeName + @"\XRAY\");
                        CommonUtils.storeFile(parser.GetParameterValue("CTSCANSFILE"), parser.GetParameterValue("CTSCANSFILENAME"), @"\ILLNESS\" + IllnessCodeName + @"\CTSCAN\");
                        CommonUtils.storeFile(parser.GetParameterValue("MRISCANSFILE"), parser.GetParameterValue("MRISCANSFILENAME"), @"\ILLNESS\" + IllnessCodeName + @"\MRISCAN\");
                        CommonUtils.storeFile(parser.GetParameterValue("BLOODTESTFILE"), parser.GetParameterValue("BLOODTESTFILENAME"), @"\ILLNESS\" + IllnessCodeName + @"\BLOODTEST\");
                        
                    }
                    else
                    {
                        _temp.Status = false;
                        _temp.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(_temp); // returning status
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // DELETE_ILLNESS_DETAILS

        public Stream DELETE_ILLNESS_DETAILS(string ILLNESSCODE, string CREATEDBY)
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_AND_DELETE_ILLNESSDETAILS", _SQlCon);
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);
                    _SQlCmd.CommandType = CommandType.StoredProcedure;
                    _SQlCmd.Parameters.Add("@ILLNESSCODE", SqlDbType.NVarChar).Value = ILLNESSCODE;
                    _SQlCmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = CREATEDBY;
                    _SQlCon.Open();
                    DataSet _SQlDataSet = new DataSet();
                    _SQlDataAdapter.Fill(_SQlDataSet);
                    Error _temp = new Error();
                    if (_SQlDataSet.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        _temp.Status = true;
                        _temp.Message = "Success";
                    }
                    else
                    {
                        _temp.Status = false;
                        _temp.Message = "Failed";
                    }
                    return CommonUtils.WriteJson(_temp); // returning status
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region QUESTIONNAIRY TOPIC

        public Stream FETCH_QUESTIONNAIRY_TOPIC(string CLIENTCODE,string MODULECODE)
        {
            try
            {
                using (SqlConnection _SQlCon = new SqlConnection(Connectionstring))
                {
                    SqlCommand _SQlCmd = new SqlCommand("AGAPT_QUESTIONTEMPLETE_FETCHLOAD", _SQlCon);
                    SqlDataAdapter _SQlDataAdapter = new SqlDataAdapter(_SQlCmd);
                    _SQlCmd.CommandType = CommandType.StoredProcedure;
                    _SQlCmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    _SQlCmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = MODULECODE;
                    _SQlCon.Open();
                    DataSet _SQlDataSet = new DataSet();
                    _SQlDataAdapter.Fill(_SQlDataSet);
                    QuestionnaireTopic _QuestTopic = new QuestionnaireTopic();
                    List<QuestionnaireTopicDetails> _QuestTopicType = new List<QuestionnaireTopicDetails>();
                    for (int i = 0; i < _SQlDataSet.Tables[0].Rows.Count; i++)
                    {
                        QuestionnaireTopicDetails _temp = new QuestionnaireTopicDetails();
                        _temp.QuestionTopicCode = _SQlDataSet.Tables[0].Rows[i]["QUESTIONTOPICCODE"].ToString();
                        _temp.QuestionTopicName = _SQlDataSet.Tables[0].Rows[i]["QUESTIONTOPICNAME"].ToString();
                        _QuestTopicType.Add(_temp);
                    }
                    _QuestTopic.QuestionnaireTopicDetails = _QuestTopicType;
                    return CommonUtils.WriteJson(_QuestTopic);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }

    #region Data_Contract

    namespace AndroidDataContract
    {
        // FetchIllness
        public class FetchIllness
        {
            public List<Illness> IllnessDetails { get; set; }
        }
        public class Illness
        {
            public string illnessCode { get; set; }
            public string teamCode { get; set; }
            public string teamName { get; set; }
            public string playerCode { get; set; }
            public string playerName { get; set; }
            public string clientCode { get; set; }
            public string illnessName { get; set; }
            public string dateOnSet { get; set; }
            public string chiefCompliant { get; set; }
            public string affectedSystemCode { get; set; }
            public string affectedSystemName { get; set; }
            public string mainSymptomCode { get; set; }
            public string mainSymptomName { get; set; }
            public string causeOfIllnessCode { get; set; }
            public string causeOfIllnessName { get; set; }
            public string expertOpinionTaken { get; set; }
            public string expertedDateofRecovery { get; set; }
            public string gameCode { get; set; }
            public string gameName { get; set; }
            public string xRay { get; set; }
            public string ctScan { get; set; }
            public string mriScan { get; set; }
            public string bloodTest { get; set; }
        }

        // FetchingData

       
       public class  Teamdetails
        {
            public string teamCode { get; set; }
            public string teamName { get; set; }    
        }
       
#if REPEATED_IN_WORKLOADWELLNESSDATA // a repeat: src/AndroidDataContract/WorkLoadWellnessData.cs holds Players, with these members too
       public class Players
        {
            public string playerCode { get; set; }
            public string playerName { get; set; }
            public string teamCode { get; set; }
        }
#endif


       // TEAM BY GAME

        public class TeambyGame
        {
            public List<TeamGame> TeamByGameList { get; set; }
        }

        public class TeamGame
        {
            public string TeamCode { get; set; }
            public string TeamName { get; set; }
        }

        // PLAYER BY TEAM

        public class PlayerByTeam
        {
            public List<PlayerGame> PlayerByGameList { get; set; }
        }

        public class PlayerGame
        {
            public string PlayerCode { get; set; }
            public string PlayerName { get; set; }
            public string TeamCode { get; set; }
        }

        // IllnessMetaData

        public class IllnessDetails
        {
            public List<IllnessMetaData> GameType { get; set; }
            public List<IllnessMetaData> AffectedSystem { get; set; }
            public List<IllnessMetaData> MainSymptoms { get; set; }
            public List<IllnessMetaData> CauseOfIllness { get; set; }

        }


       public class IllnessMetaData
        {
            public string IllnessMetaSubCode{ get;set; }
            public string IlnessMetaDataTypeCode { get; set; }
        }

        // FetchQuestionnaryTopic

        public class QuestionnaireTopic
        {
            public List<QuestionnaireTopicDetails> QuestionnaireTopicDetails { get; set; }
        }

        public class QuestionnaireTopicDetails
        {
            public string QuestionTopicCode { get; set; }
            public string QuestionTopicName { get; set; }
        }
    }
     #endregion
}
