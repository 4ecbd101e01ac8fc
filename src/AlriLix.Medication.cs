/*
 * Runs SQL Server stored procedures for food diary entries, medication records, medical or surgery
 * records and an assessment history report, and returns each result as a JSON stream built by
 * CommonUtils.WriteJson. Every operation opens its own connection from Connectionstring, fills
 * typed parameters from the request object, loads a DataSet and maps the result tables by position
 * into data-contract lists, turning each cell into a string with ToString. The write operations
 * read ERRORSTATUS and MESSAGE from the first row of the first result table and take refreshed
 * rows from the second table. No state is shared between calls, so the operations can be called in
 * any order.
 */
using ALRILIX.DataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.ServiceModel.Activation;
using System.Web;
using System.Web.UI.WebControls;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Security.Authentication;
using System.Security.Policy;
using System.ServiceModel.Channels;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {

        #region AGAPT-INPUTESSEMENT-FOODDIARY

        /// <summary>
        /// Returns the diary entries for one client, player and date, always as JSON, with STATUS
        /// and MESSAGE showing whether the query ran.
        /// </summary>
        public Stream FETCHFOODDETAILS(FoodDiary inputValues)
        {
            // Created outside the try block so the catch branch can still fill STATUS and MESSAGE
            // on the same object.
            FoodDiaryDetails _Result = new FoodDiaryDetails();
            try
            {
                using (SqlConnection connection = new SqlConnection(Connectionstring))
                {
                    SqlCommand command = new SqlCommand("AGAPT_FETCH_FOODDETAILS", connection);
                    SqlDataAdapter da = new SqlDataAdapter(command) { };
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = inputValues.CLIENTCODE;
                    command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = inputValues.PLAYERCODE;
                    // The date arrives as a string and is parsed with Convert.ToDateTime using the
                    // current culture; text that cannot be parsed throws a FormatException, which
                    // the catch below turns into STATUS false with the exception text.
                    command.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(inputValues.DATE);
                    connection.Open();
                    DataSet Ds = new DataSet();
                    da.Fill(Ds);


                    List<FoodDiary> FoodDiaryDetails = new List<FoodDiary>();
                    // Only the first result table is read; if the procedure returns no table,
                    // indexing Tables[0] throws and the catch reports the error.
                    for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                    {
                        FoodDiary Details = new FoodDiary();
                        // A DBNull cell becomes an empty string through ToString, so no field of
                        // the returned entries is ever null.
                        Details.DATE = Ds.Tables[0].Rows[i]["DATE"].ToString();
                        Details.STARTTIME = Ds.Tables[0].Rows[i]["STARTTIME"].ToString();
                        Details.ENDTIME = Ds.Tables[0].Rows[i]["ENDTIME"].ToString();
                        Details.MEALCODE = Ds.Tables[0].Rows[i]["MEALCODE"].ToString();
                        Details.MEALNAME = Ds.Tables[0].Rows[i]["MEALNAME"].ToString();
                        Details.FOOD = Ds.Tables[0].Rows[i]["FOOD"].ToString();
                        Details.LOCATION = Ds.Tables[0].Rows[i]["LOCATION"].ToString();
                        Details.FOODDIARYCODE = Ds.Tables[0].Rows[i]["FOODDIARYCODE"].ToString();
                        FoodDiaryDetails.Add(Details);
                    }
                    // When no rows come back, the empty list is still assigned and STATUS is true,
                    // so callers must treat an empty FOODDIARYS as "no entries", not as a failure.
                    _Result.FOODDIARYS = FoodDiaryDetails;
                    _Result.STATUS = true;
                    _Result.MESSAGE = "";
                    return CommonUtils.WriteJson(_Result);
                }
            }
            catch (Exception e)
            {
                // This is the only method in this class that catches exceptions; every other
                // operation lets database or mapping errors reach the caller.
                _Result.STATUS = false;
                _Result.MESSAGE = e.Message;
                return CommonUtils.WriteJson(_Result);
            }
        }
        #endregion


        #region AGAPT-INPUTASSESSMENT-INPUTESSOMENT-MEDICATION

        /// <summary>
        /// Loads the lookup data for the medication screen of one client from three result sets,
        /// read in order: players, frequency units and the existing medication summary rows.
        /// </summary>
        public Stream PageloadMedication(Medication_Playerdetails medih)
        {
            Medication_DC _Result = new Medication_DC();
            List<Medication_Playerdetails> LstMedication_MedicationDetails = new List<Medication_Playerdetails>();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                SqlCommand command = new SqlCommand("AGAPT_MEDICATION_PAGELOAD", connection);
                SqlDataAdapter da = new SqlDataAdapter(command) { };
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = medih.Clientcode;
                connection.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                // Each list is set only when its table has rows, so an empty table leaves the
                // matching property at whatever default Medication_DC gives it.
                if (ds != null && ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0) _Result.LstMedication_Playerdetails = ds.Tables[0].Rows.Cast<DataRow>().Select(dr => new Medication_Playerdetails { Playercode = dr["Playercode"].ToString(), Playername = dr["Playername"].ToString() }).ToList();
                    if (ds.Tables[1].Rows.Count > 0) _Result.LstMedication_FrequencyUOM = ds.Tables[1].Rows.Cast<DataRow>().Select(dr => new Medication_FrequencyUOM { FrequencyUOMCode = dr["FREQUENCYUOMCODE"].ToString(), FrequencyUOMName = dr["FREQUENCYUOMNAME"].ToString() }).ToList();
                    if (ds.Tables[2].Rows.Count > 0) _Result.LstMedicationDetails = ds.Tables[2].Rows.Cast<DataRow>().Select(dr => new Medication_MedicationDetails { Playercode = dr["PLAYERCODE"].ToString(), Playername = dr["PLAYERNAME"].ToString(), Medication = dr["MEDICATION"].ToString() }).ToList();
                }
            }
            return CommonUtils.WriteJson(_Result);
        }

        /// <summary>
        /// Saves each medication row in the request through its own call to AGAPT_MEDICATION, then
        /// reports one overall Status1 and Message together with the medication summary that the
        /// procedure returns.
        /// </summary>
        public Stream InsertUpdateDeleteMedication(Medication_DC Medication)
        {
            Medication_DC _Result = new Medication_DC();
            List<Medication_Playerdetails> LstMedication_MedicationDetails = new List<Medication_Playerdetails>();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                // One connection is opened before the loop and reused for every item; an empty
                // LstMedicationDetails makes no call at all and returns an unset result.
                connection.Open();
                // Set after the first PERROR so that later successful items cannot overwrite the
                // failure status or its message.
                bool anyFailed = false;
                foreach (var item in Medication.LstMedicationDetails)
                {
                    // A new DataSet and command are built for every item so that parameters and
                    // tables from the previous item do not carry over.
                    DataSet Ds = new DataSet();
                    SqlCommand command = new SqlCommand("AGAPT_MEDICATION", connection);

                    SqlDataAdapter da = new SqlDataAdapter(command) { };
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    // ClientCode, CreatedBy and Message come from the request header and are the
                    // same on every call; the remaining values come from the current item.
                    command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Medication.Clientcode;
                    command.Parameters.Add("@MEDICATIONID", SqlDbType.NVarChar).Value = item.Medicationid;
                    command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = item.Playercode;
                    command.Parameters.Add("@MEDICATION", SqlDbType.NVarChar).Value = item.Medication;
                    // Empty date strings are sent as null instead of as an empty string, which
                    // could not be turned into a Date value; non-empty strings are converted to a
                    // date when the command runs.
                    command.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = (string.IsNullOrEmpty(item.Fromdate)) ? null : item.Fromdate;
                    command.Parameters.Add("@TODATE", SqlDbType.Date).Value = (string.IsNullOrEmpty(item.Todate)) ? null : item.Todate;
                    // An empty dose or frequency is sent as the text "0.00".
                    command.Parameters.Add("@DOSE", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(item.Dose)) ? "0.00" : item.Dose; 
                    command.Parameters.Add("@FREQUENCY", SqlDbType.NVarChar).Value = (string.IsNullOrEmpty(item.Frequency)) ? "0.00" : item.Frequency; 
                    command.Parameters.Add("@FREQUENCYUOM", SqlDbType.NVarChar).Value = item.Frequencyuomcode;
                    command.Parameters.Add("@REASONFORTAKING", SqlDbType.NVarChar).Value = item.Reasonfortaking;
                    command.Parameters.Add("@RECORDSTATUS", SqlDbType.NVarChar).Value = item.Recordstatus;
                    command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Medication.Createdby;
                    command.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = item.Status;
                    command.Parameters.Add("@MESSAGE", SqlDbType.NVarChar).Value = Medication.Message;

                    da.Fill(Ds);
                  
                    // The first row of the first table holds the procedure's ERRORSTATUS: PSUCCESS
                    // and PERROR are the two known values, and any other value falls to the
                    // Invalid branch.
                    if (Ds != null && Ds.Tables.Count > 0 && Ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString()== "PSUCCESS")
                    {
                        // Example for three items that return success, error, success: after the
                        // first, Status1 is true with its message; after the second, Status1 is
                        // false and anyFailed is set; the third changes nothing, so the error
                        // message is returned.
                        if (Ds.Tables[0].Rows.Count > 0 && !anyFailed) _Result.Status1 = true;
                        if (!anyFailed) _Result.Message = Ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                    else if (Ds != null && Ds.Tables.Count > 0 && Ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PERROR")
                    {
                        if (Ds.Tables[0].Rows.Count > 0) _Result.Status1 = false;
                        anyFailed = true;
                        // The message of the latest failing item replaces that of an earlier one,
                        // so with several failures the last one is reported.
                        _Result.Message = Ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                    else
                    {
                        // An unknown status stops the loop, so the remaining items are never sent
                        // and this item's second table is not read.
                        _Result.Status1 = false;
                        _Result.Message = "Invalid";
                        break;
                    }

                    // Each call's second table replaces the summary list, so the list returned
                    // comes from the last item that reached this line, whether it succeeded or
                    // failed.
                    if (Ds.Tables[1].Rows.Count > 0) _Result.LstMedicationDetails = Ds.Tables[1].Rows.Cast<DataRow>().Select(dr => new Medication_MedicationDetails { Playercode = dr["PLAYERCODE"].ToString(), Playername = dr["PLAYERNAME"].ToString(), Medication = dr["MEDICATION"].ToString() }).ToList();
                }
            }
            return CommonUtils.WriteJson(_Result);
        }
        /// <summary>
        /// Loads the medication records of one player: full detail rows from the first table and
        /// summary rows from the second, each set only when its table has rows.
        /// </summary>
        public Stream PlayerNameChangeMedication(Medication_MedicationDetails medih)
        {
            Medication_DC _Result = new Medication_DC();
            List<Medication_Playerdetails> LstMedication_MedicationDetails = new List<Medication_Playerdetails>();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                SqlCommand command = new SqlCommand("AGAPT_MEDICATION_PLAYERCHANGE", connection);
                SqlDataAdapter da = new SqlDataAdapter(command) { };
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = medih.Clientcode;
                command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = medih.Playercode;
                connection.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds != null && ds.Tables.Count > 0)
                {
                    // The dates come back as whatever text ToString gives for the column value,
                    // not in a fixed format; frequency units are returned both as a code and as a
                    // name.
                    if (ds.Tables[0].Rows.Count > 0) _Result.LstMedicationDetails = ds.Tables[0].Rows.Cast<DataRow>().Select(dr => new Medication_MedicationDetails { Medicationid = dr["MEDICATIONID"].ToString(), Playercode = dr["PLAYERCODE"].ToString(), Playername = dr["PLAYERNAME"].ToString(), Medication = dr["MEDICATION"].ToString(), Fromdate = dr["FROMDATE"].ToString(), Todate = dr["TODATE"].ToString(), Dose = dr["Dose"].ToString(), Frequency = dr["Frequency"].ToString(), Frequencyuomcode = dr["Frequencyuom"].ToString(), Frequencyuomname = dr["Frequencyuomname"].ToString(), Reasonfortaking = dr["REASONFORTAKING"].ToString(), Status = dr["STATUS"].ToString() }).ToList();
                    // The second table is mapped to player entries that also carry a MEDICATION
                    // value, unlike the page-load player list, which has only code and name.
                    if (ds.Tables[1].Rows.Count > 0) _Result.LstMedication_Playerdetails = ds.Tables[1].Rows.Cast<DataRow>().Select(dr => new Medication_Playerdetails { Playercode = dr["PLAYERCODE"].ToString(), Playername = dr["PLAYERNAME"].ToString(), Medication = dr["MEDICATION"].ToString() }).ToList();

                }
            }
            return CommonUtils.WriteJson(_Result);
        }
        /// <summary>
        /// Returns the full detail rows for one client, player and medication from the first result
        /// table, leaving the list unset when no row matches.
        /// </summary>
        public Stream AddGridFetch(Medication_MedicationDetails medih)
        {
            Medication_DC _Result = new Medication_DC();
            List<Medication_Playerdetails> LstMedication_MedicationDetails = new List<Medication_Playerdetails>();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                SqlCommand command = new SqlCommand("AGAPT_MEDICATION_GRIDCHANGED", connection);
                SqlDataAdapter da = new SqlDataAdapter(command) { };
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = medih.Clientcode;
                command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = medih.Playercode;
                command.Parameters.Add("@MEDICATION", SqlDbType.NVarChar).Value = medih.Medication;
                connection.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds != null && ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0) _Result.LstMedicationDetails = ds.Tables[0].Rows.Cast<DataRow>().Select(dr => new Medication_MedicationDetails { Medicationid = dr["MEDICATIONID"].ToString(), Playercode = dr["PLAYERCODE"].ToString(), Playername = dr["PLAYERNAME"].ToString(), Medication = dr["MEDICATION"].ToString(), Fromdate = dr["FROMDATE"].ToString(), Todate = dr["TODATE"].ToString(), Dose = dr["Dose"].ToString(), Frequency = dr["Frequency"].ToString(), Frequencyuomcode = dr["Frequencyuom"].ToString(), Frequencyuomname = dr["Frequencyuomname"].ToString(), Reasonfortaking = dr["REASONFORTAKING"].ToString(), Status = dr["STATUS"].ToString() }).ToList();
                }

            }
            return CommonUtils.WriteJson(_Result);
        }
        /// <summary>
        /// Deletes the medication of one player by calling AGAPT_MEDICATION_DELETE and reports the
        /// result that the procedure returns, in Status1 and Message.
        /// </summary>
        public Stream DeleteMedication(Medication_MedicationDetails medih)
        {
            Medication_DC _Result = new Medication_DC();
            List<Medication_Playerdetails> LstMedication_MedicationDetails = new List<Medication_Playerdetails>();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                SqlCommand command = new SqlCommand("AGAPT_MEDICATION_DELETE", connection);
                SqlDataAdapter da = new SqlDataAdapter(command) { };
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = medih.Clientcode;
                command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = medih.Playercode;
                command.Parameters.Add("@MEDICATION", SqlDbType.NVarChar).Value = medih.Medication;
                command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = medih.Createdby;
                connection.Open();
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds != null && ds.Tables.Count > 0) {
                    // This unbraced test governs the whole if/else below, so an empty first table
                    // leaves Status1 and Message unset.
                    if (ds.Tables[0].Rows.Count > 0) 
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                    {
                        if (ds.Tables[0].Rows.Count > 0) _Result.Status1 = true;
                        _Result.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                    else
                    {
                        // Unlike the insert path, this method has no separate Invalid case: any
                        // status other than PSUCCESS is a failure that carries the procedure's own
                        // message.
                        _Result.Status1 = false;
                        _Result.Message = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    }
                }

            }
            return CommonUtils.WriteJson(_Result);
        }
        #endregion

        #region AGAPT-INPUTASSESSMENT-INPUTESSOMENT-MEDICALSURGERY

        /// <summary>
        /// Loads the medical or surgery screen for one client from three result sets in order:
        /// players, the medical or surgery options and the existing records with their dates and
        /// treatment procedure.
        /// </summary>
        public Stream PageloadMedicalsurgery(MedicalSurgery_LstDetails medih)
        {
            MedicalSurgery_LstDetails _Result = new MedicalSurgery_LstDetails();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                SqlCommand command = new SqlCommand("AGAPT_MEDICALSURGERY_PAGELOAD", connection);
                SqlDataAdapter da = new SqlDataAdapter(command) { };
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = medih.Clientcode;
                connection.Open();
                DataSet DsApplicableForList = new DataSet();
                da.Fill(DsApplicableForList);
                if (DsApplicableForList != null && DsApplicableForList.Tables.Count > 0)
                {
                    if (DsApplicableForList.Tables[0].Rows.Count > 0) _Result.LstMedicalSurgery_Playercode = DsApplicableForList.Tables[0].Rows.Cast<DataRow>().Select(dr => new MedicalSurgery_Playercode { Playercode = dr["Playercode"].ToString(), Playername = dr["Playername"].ToString() }).ToList();
                    if (DsApplicableForList.Tables[1].Rows.Count > 0) _Result.LstMedicalSurgery_MedicalSurgery = DsApplicableForList.Tables[1].Rows.Cast<DataRow>().Select(dr => new MedicalSurgery_MedicalSurgery { Medicalsurgerycode = dr["MEDICALSURGERYCODE"].ToString(), Medicalsurgeryname = dr["MEDICALSURGERYNAME"].ToString() }).ToList();
                    // The record columns are named MEDICALORSURGERYCODE and MEDICALORSURGERYNAME
                    // here, while the option list above uses MEDICALSURGERYCODE and
                    // MEDICALSURGERYNAME.
                    if (DsApplicableForList.Tables[2].Rows.Count > 0) _Result.LstMedicalSurgery_DC = DsApplicableForList.Tables[2].Rows.Cast<DataRow>().Select(Row => new MedicalSurgery_DC { Clientcode = Row["CLIENTCODE"].ToString(), Medicalsurgeryid = Row["MEDICALSURGERYID"].ToString(), Playercode = Row["PLAYERCODE"].ToString(), Playername = Row["PLAYERNAME"].ToString(), Medicalsurgerycode = Row["MEDICALORSURGERYCODE"].ToString(), Medicalsurgeryname = Row["MEDICALORSURGERYNAME"].ToString(), Fromdate = Row["FROMDATE"].ToString(), Todate = Row["TODATE"].ToString(), Treatmentprocedure = Row["TREATMENTPROCEDURE"].ToString() }).ToList();
                }
            }
            return CommonUtils.WriteJson(_Result);
        }
        /// <summary>
        /// Saves one medical or surgery record through AGAPT_MEDICALSURGERY and returns the status,
        /// the message and the refreshed record list.
        /// </summary>
        public Stream InsertUpdateMedical(MedicalSurgery_DC Medical)
        {
            MedicalSurgery_LstDetails _Result = new MedicalSurgery_LstDetails();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                connection.Open();
                DataSet DsScaleLst = new DataSet();
                SqlCommand command = new SqlCommand("AGAPT_MEDICALSURGERY", connection);
                SqlDataAdapter da = new SqlDataAdapter(command) { };
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Medical.Clientcode;
                command.Parameters.Add("@MEDICALSURGERYID", SqlDbType.NVarChar).Value = Medical.Medicalsurgeryid;
                command.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = Medical.Playercode;
                command.Parameters.Add("@MEDICALORSURGERY", SqlDbType.NVarChar).Value = Medical.Medicalsurgerycode;
                // Empty dates are sent as null, the same way as in the medication save.
                command.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = (string.IsNullOrEmpty(Medical.Fromdate)) ? null : Medical.Fromdate;
                command.Parameters.Add("@TODATE", SqlDbType.Date).Value = (string.IsNullOrEmpty(Medical.Todate)) ? null : Medical.Todate;
                command.Parameters.Add("@TREATMENTPROCEDURE", SqlDbType.NVarChar).Value = Medical.Treatmentprocedure;
                command.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Medical.Createdby;
                command.Parameters.Add("@STATUS", SqlDbType.NVarChar).Value = Medical.Status;

                da.Fill(DsScaleLst);

                // Cleared only by an unknown ERRORSTATUS, so that the record list is not read
                // after an unexpected response.
                bool isValid = true;
                if (DsScaleLst != null && DsScaleLst.Tables.Count > 0 && DsScaleLst.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                {
                    if (DsScaleLst.Tables[0].Rows.Count > 0) _Result.Status1 = true;
                    _Result.Message = DsScaleLst.Tables[0].Rows[0]["MESSAGE"].ToString();
                }
                else if (DsScaleLst != null && DsScaleLst.Tables.Count > 0 && DsScaleLst.Tables[0].Rows[0]["ERRORSTATUS"].ToString() == "PERROR")
                {
                    // On PERROR the procedure's message is returned and isValid stays true, so the
                    // second table is still mapped into the record list.
                    if (DsScaleLst.Tables[0].Rows.Count > 0) _Result.Status1 = false;
                    _Result.Message = DsScaleLst.Tables[0].Rows[0]["MESSAGE"].ToString();
                }
                else
                {
                    // Any ERRORSTATUS other than PSUCCESS or PERROR gives Status1 false with the
                    // fixed message "Invalid".
                    _Result.Status1 = false;
                    _Result.Message = "Invalid";
                    isValid = false;
                }

                // The refreshed records are taken from the second result table, using the same
                // column mapping as the page load.
                if (isValid && DsScaleLst.Tables[1].Rows.Count > 0) _Result.LstMedicalSurgery_DC = DsScaleLst.Tables[1].Rows.Cast<DataRow>().Select(Row => new MedicalSurgery_DC { Clientcode = Row["CLIENTCODE"].ToString(), Medicalsurgeryid = Row["MEDICALSURGERYID"].ToString(), Playercode = Row["PLAYERCODE"].ToString(), Playername = Row["PLAYERNAME"].ToString(), Medicalsurgerycode = Row["MEDICALORSURGERYCODE"].ToString(), Medicalsurgeryname = Row["MEDICALORSURGERYNAME"].ToString(), Fromdate = Row["FROMDATE"].ToString(), Todate = Row["TODATE"].ToString(), Treatmentprocedure = Row["TREATMENTPROCEDURE"].ToString() }).ToList();
            }
            return CommonUtils.WriteJson(_Result);
        }

        #endregion

        #region REPORTS

        /// <summary>
        /// Loads the assessment history rows for one client, module, user and role from the first
        /// result table of AGAPT_SANDDCREPROT_PAGELOAD.
        /// </summary>
        public Stream PageloadSandcreport(History_History_DC medih)
        {
            SANDCREPORTDETAILS_lIST _Result = new SANDCREPORTDETAILS_lIST();
            using (SqlConnection connection = new SqlConnection(Connectionstring))
            {
                SqlCommand command = new SqlCommand("AGAPT_SANDDCREPROT_PAGELOAD", connection);
                SqlDataAdapter da = new SqlDataAdapter(command) { };
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = medih.Clientcode;
                command.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = medih.Modulecode;
                command.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = medih.UserCode;
                command.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = medih.RoleCode;
                connection.Open();
                DataSet DsApplicableForList = new DataSet();
                da.Fill(DsApplicableForList);

                if (DsApplicableForList != null && DsApplicableForList.Tables.Count > 0)
                {
                    // The ASSESSORNAME column fills Assessername; each of the other properties
                    // reads the column of the same name.
                    if (DsApplicableForList.Tables[0].Rows.Count > 0) _Result.LstHistoryDetails = DsApplicableForList.Tables[0].Rows.Cast<DataRow>().Select(dr => new History_History_DC { Modulecode = dr["Modulecode"].ToString(), Modulename = dr["Modulename"].ToString(), Playercode = dr["Playercode"].ToString(), Playername = dr["Playername"].ToString(), Assessmentdate = dr["Assessmentdate"].ToString(), Assessmentcode = dr["Assessmentcode"].ToString(), Assessmentname = dr["Assessmentname"].ToString(), Assessmenttestcode = dr["Assessmenttestcode"].ToString(), Assessmenttesttypecode = dr["Assessmenttesttypecode"].ToString(), Version = dr["Version"].ToString(), Createdby = dr["Createdby"].ToString(), Assessername = dr["ASSESSORNAME"].ToString() }).ToList();
                    // Status is set whenever at least one table comes back, even one without rows,
                    // so true with no history list means the query ran but found nothing.
                    _Result.Status = true;
                }
            }
            return CommonUtils.WriteJson(_Result);
        }

        #endregion
    }
}
