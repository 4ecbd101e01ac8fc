/*
 * Exposes service operations that update and delete events, return the server date, log users in
 * and manage a per-player food diary. Each one calls a stored procedure through ADO.NET and
 * serializes a response object with CommonUtils.WriteJson. Every method opens its own
 * SqlConnection and reads a DataSet whose tables are picked by position, so each depends on the
 * exact order of result sets its procedure returns. The two event methods run inside a
 * TransactionScope and, on success, start background tasks on FCMUtil that send notifications.
 * Most methods turn exceptions into a failed response instead of rethrowing; FetchServerDate does
 * not.
 */
namespace ALRILIX
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using DataContract;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Threading.Tasks;
    using System.Transactions;
    using Microsoft.Win32;
    using System.Web;
    using System.ServiceModel.Web;

    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Updates an event and replaces its participants inside one transaction, then queues
        /// notifications. The JSON result is true only when the update and every participant insert
        /// report PSUCCESS.
        /// </summary>
        public Stream UpdateEventDetails(RequestEventTemplateEntity request)
        {
            ResponseEventTemplateEntity response = new ResponseEventTemplateEntity();
            try
            {
                // The connection is opened inside the scope, so it enlists in the ambient
                // transaction. If ts.Complete is not reached, disposing the scope rolls back the
                // event update and any participant rows already inserted.
                using (TransactionScope ts = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        con.Open();
                        SqlCommand cmd = new SqlCommand("[SELNORIX_EVENT_UPDATEEVENT]", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                        cmd.Parameters.Add("@EVENTCODE", SqlDbType.NVarChar).Value = request.EventCode;
                        cmd.Parameters.Add("@EVENTNAME", SqlDbType.NVarChar).Value = request.EventName;
                        // ParseExact demands day-first dd/MM/yyyy with no time part. Any other
                        // shape throws FormatException, which the outer catch turns into result
                        // false before the procedure runs.
                        cmd.Parameters.Add("@STARTDATE", SqlDbType.DateTime).Value = DateTime.ParseExact(request.StartDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        cmd.Parameters.Add("@ENDDATE", SqlDbType.DateTime).Value = DateTime.ParseExact(request.EndDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        cmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = request.StartTime;
                        cmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = request.EndTime;
                        cmd.Parameters.Add("@EVENTTYPE", SqlDbType.NVarChar).Value = request.EventTypeCode;
                        cmd.Parameters.Add("@EVENTSTATUS", SqlDbType.NVarChar).Value = request.EventStatusCode;
                        cmd.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = request.Comments;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
                        cmd.Parameters.Add("@VENUE", SqlDbType.NVarChar).Value = request.Eventvenue;

                        // Two result sets are read: table 0 lists participant codes that drive the
                        // reinvite decision, and table 1 holds the status row.
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        da.Fill(ds);

                        // participants starts as the codes from table 0 and shrinks to those
                        // absent from the request. particicipantCodeFCM collects the requested
                        // codes for the notification tasks.
                        List<string> participants = new List<string>();
                        List<string> particicipantCodeFCM = new List<string>();

                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            participants.Add(ds.Tables[0].Rows[i]["PARTICIPANTCODE"].ToString());
                        }

                        // Any status other than PSUCCESS leaves response.result at its default. No
                        // inserts run, Complete is never called, and the update is rolled back.
                        if (ds.Tables[1].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                        {
                            // count goes out as @COUNT on every insert and is not changed inside
                            // the loop.
                            int count = 1;
                            response.result = true;
                            foreach (EventTemplateParticipants data in request.lstEventTemplateParticipants)
                            {
                                // List.Remove drops only the first matching code and ignores
                                // absent ones. Example: stored A, B, C and requested A, D leaves
                                // participants as B, C and the notification list as A, D.
                                participants.Remove(data.Participantcode);
                                particicipantCodeFCM.Add(data.Participantcode);
                                // The same open connection is reused, so each insert joins the
                                // transaction that holds the event update.
                                cmd = new SqlCommand("[SELNORIX_EVENT_INSERTEVENTPARTICIPANTS]", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = request.ClientCode;
                                cmd.Parameters.Add("@EVENTCODE", SqlDbType.NVarChar).Value = request.EventCode;
                                cmd.Parameters.Add("@PARTICIPANTTYPECODE", SqlDbType.NVarChar).Value = data.ParticipantTypecode;
                                cmd.Parameters.Add("@PARTICIPANTCODE", SqlDbType.NVarChar).Value = data.Participantcode;
                                cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = request.CreatedBy;
                                cmd.Parameters.Add("@COUNT", SqlDbType.NVarChar).Value = count;

                                da = new SqlDataAdapter(cmd);
                                DataSet ds1 = new DataSet();
                                da.Fill(ds1);

                                // The first insert not reporting PSUCCESS stops the loop. Rows
                                // inserted before it are discarded with the rest when the scope is
                                // disposed without Complete.
                                if (ds1.Tables[0].Rows[0]["ERRORSTATUS"].ToString() != "PSUCCESS")
                                {
                                    response.result = false;
                                    break;
                                }
                            }
                        }

                        // This is also reached when the request lists no participants: result was
                        // set true, no insert ran, and the notification task starts with an empty
                        // list. A null participant list instead throws inside the loop and ends in
                        // the catch.
                        if (response.result)
                        {
                            // Task.Start schedules the work on the thread pool without waiting, so
                            // the response returns at once. An exception inside the task never
                            // reaches the catch below.
                            Task FCMInsertEventNotification = new Task(() => { FCMUtil.FCMInsertEventNotification(particicipantCodeFCM, request.CreatedBy); });
                            FCMInsertEventNotification.Start();
                            // Runs only when at least one code from table 0 was not in the
                            // request, as with B, C in the example above. The task is handed the
                            // requested codes list.
                            if (participants.Count > 0)
                            {
                                Task FCMInsertEventReinvite = new Task(() => { FCMUtil.FCMInsertEventReinvite(particicipantCodeFCM); });
                                FCMInsertEventReinvite.Start();
                            }

                            // Complete is called after both tasks have been started, so they can
                            // run before the transaction commits when the scope is disposed.
                            ts.Complete();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Parse errors, database errors, a null participant list and missing result tables
                // all end here the same way. No message is recorded, only result false.
                response.result = false;
            }
            return CommonUtils.WriteJson(response);
        }

        /// <summary>
        /// Deletes an event in a transaction. When the procedure reports PSUCCESS, it queues a
        /// deletion notification for the event's participants that carries the event name.
        /// </summary>
        public Stream DeleteEventDetails(PlannerInput Input)
        {
            ResponseEventTemplateEntity response = new ResponseEventTemplateEntity();
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    using (SqlConnection con = new SqlConnection(Connectionstring))
                    {
                        con.Open();
                        SqlCommand cmd = new SqlCommand("[SELNORIX_EVENT_DELETEEVENT]", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@EVENTCODE", SqlDbType.NVarChar).Value = Input.EventCode;
                        cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = Input.CreatedBy;

                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        DataSet ds = new DataSet();
                        // Result sets are read by position: table 0 holds participant codes, table
                        // 1 the event name and table 2 the status row.
                        da.Fill(ds);

                        // On any other status the scope is disposed without Complete, so the
                        // delete is rolled back and result stays at its default.
                        if (ds.Tables[2].Rows[0]["ERRORSTATUS"].ToString() == "PSUCCESS")
                        {
                            // Complete only marks the scope; the commit happens when the using
                            // block disposes it, after the reads and task start below have run.
                            ts.Complete();
                            response.result = true;
                            List<string> particicipantCodeFCM = new List<string>();
                            string eventName = ds.Tables[1].Rows[0]["EVENTNAME"].ToString();
                            int i = 0;
                            // The loop variable is not used; i walks the same rows by index. The
                            // list gets every participant code in row order and is empty when
                            // table 0 has no rows.
                            foreach (var data in ds.Tables[0].Rows)
                            {
                                string participantcode = ds.Tables[0].Rows[i]["PARTICIPANTCODE"].ToString();
                                particicipantCodeFCM.Add(participantcode);
                                i++;
                            }
                            // The lambda captures the list and the event name. The task runs on
                            // the thread pool and is not awaited.
                            Task FCMInsertEventDeletenotification = new Task(() => { FCMUtil.FCMInsertEventDeletenotification(particicipantCodeFCM, eventName); });
                            FCMInsertEventDeletenotification.Start();
                        }
                    }
                }
            }
            catch (Exception)
            {
                response.result = false;
            }
            return CommonUtils.WriteJson(response);
        }

        /// <summary>
        /// Returns the database server's date for a client as text. There is no try/catch, so a
        /// database error or an empty first table propagates to the caller instead of becoming a
        /// JSON failure.
        /// </summary>
        public Stream FetchServerDate(PlannerInput InputValues)
        {
            DataSet ds = new DataSet();
            ResponseEventTemplateEntity requestEventTemplateEntityList = new ResponseEventTemplateEntity();
            using (SqlConnection con = new SqlConnection(Connectionstring))
            {
                SqlCommand cmd = new SqlCommand("SELNORIX_GET_SERVERDATE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = InputValues.ClientCode;

                con.Open();

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);

                if (ds != null)
                {
                    // The value is taken with ToString; if the column is a date type, its text is
                    // formatted with this process's current culture.
                    requestEventTemplateEntityList.ServerDate = ds.Tables[0].Rows[0]["SERVERDATE"].ToString();
                }
            }
            return CommonUtils.WriteJson(requestEventTemplateEntityList);
        }

        /// <summary>
        /// Authenticates a user and returns a Login object as JSON, choosing one of three paths
        /// from the username, team code and password.
        /// </summary>
        public Stream UserLoginAuthentication(DataContract.LoginDetails LoginDetails)
        {
            Login LoginResult = new Login();
            // A non-empty team code with any username except "admin" goes to the database.
            // "admin", with or without a team code, is checked against the AdminPassword app
            // setting. Anything else, such as a normal user with an empty team code, gets Status
            // PERROR.
            if (LoginDetails.teamcode != "" && LoginDetails.teamcode != null && LoginDetails.username != "admin")
            {
                try
                {
                    LoginResult.Roles = new List<Role>();
                    LoginResult.ScreenPermissions = new List<ScreenPermissions>();
                    LoginResult.CAPTeamList = new List<CAPTeamList>();
                    // Message keeps this text unless the database reports PSUCCESS or an exception
                    // replaces it with the exception's text.
                    LoginResult.Message = "Login Invalid";
                    using (SqlConnection cn = new SqlConnection(Connectionstring))
                    {
                        SqlCommand cmd = new SqlCommand("[SELNORIX_LOGIN_LOGINAUTHENTICATION]", cn);
                        SqlDataAdapter sda = new SqlDataAdapter(cmd);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@USERNAME", SqlDbType.NVarChar).Value = LoginDetails.username;
                        cmd.Parameters.Add("@PASSWORD", SqlDbType.NVarChar).Value = LoginDetails.password;
                        cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = LoginDetails.teamcode;
                        // version is sent to the procedure and is also compared with table 4
                        // below.
                        cmd.Parameters.Add("@PLATFORM", SqlDbType.NVarChar).Value = LoginDetails.platform;
                        cmd.Parameters.Add("@VERSION", SqlDbType.NVarChar).Value = LoginDetails.version;
                        cn.Open();
                        DataSet ds = new DataSet();
                        sda.Fill(ds);
                        // Table 0 row 0 carries the status; a missing table or row throws and is
                        // caught, leaving the exception text as Message.
                        LoginResult.Status = ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString();
                        if (LoginResult.Status == "PSUCCESS")
                        {
                            // Table 1 holds one row per role of the user. The user fields come
                            // from its first row and the role list from all of its rows.
                            LoginResult.ClientCode = ds.Tables[1].Rows[0]["CLIENTCODE"].ToString();
                            LoginResult.ClientLogo = ds.Tables[1].Rows[0]["CLIENTLOGO"].ToString();
                            LoginResult.LoginCount = ds.Tables[1].Rows[0]["LOGINCOUNT"].ToString();
                            LoginResult.UserCode = ds.Tables[1].Rows[0]["USERCODE"].ToString();
                            LoginResult.Username = ds.Tables[1].Rows[0]["USERNAME"].ToString();
                            LoginResult.Userreferencecode = ds.Tables[1].Rows[0]["USERREFERENCECODE"].ToString();
                           
                            LoginResult.AssociationCode = ds.Tables[1].Rows[0]["ASSOCIATIONID"].ToString();
                            LoginResult.APTTeamcode = LoginDetails.teamcode;
                            // Tables 3 and 4 may be empty; then CAPTeamcode, APTTeamName and
                            // isLatestVersion stay unset. Table 2 is not read here.
                            if (ds.Tables[3].Rows.Count>0)
                            {
                                LoginResult.CAPTeamcode = ds.Tables[3].Rows[0]["CAPTEAMCODE"].ToString();
                                LoginResult.APTTeamName = ds.Tables[3].Rows[0]["TEAMNAME"].ToString();
                            }
                            if (ds.Tables[4].Rows.Count> 0)
                            {
                                // This is an exact string comparison, so "2.1" from the client
                                // against a stored "2.1.0" gives isLatestVersion 0.
                                if (ds.Tables[4].Rows[0]["VERSION"].ToString()== LoginDetails.version)
                                {
                                    LoginResult.isLatestVersion = 1;
                                }
                                else
                                    LoginResult.isLatestVersion = 0;
                            }
                            LoginResult.PhotoPath = ds.Tables[1].Rows[0]["PHOTO"].ToString();
                            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                            {
                                Role row = new Role();
                                row.Rolecode = ds.Tables[1].Rows[i]["ROLECODE"].ToString();
                                row.RoleName = ds.Tables[1].Rows[i]["ROLE"].ToString();
                                // Convert.ToBoolean throws InvalidCastException on a DBNull
                                // ISDEFAULTROLE, which aborts the login through the catch below.
                                row.isDefault = Convert.ToBoolean(ds.Tables[1].Rows[i]["ISDEFAULTROLE"]);
                                LoginResult.Roles.Add(row);
                            }

                               // Table 5 supplies the support staff team entries; with no rows,
                               // CAPTeamList stays an empty list.
                               for (int i = 0; i < ds.Tables[5].Rows.Count; i++)
                            {
                                CAPTeamList teamList = new CAPTeamList();
                                teamList.supportStaffCode = ds.Tables[5].Rows[i]["STAFFCODE"].ToString();
                                teamList.supportStaffName = ds.Tables[5].Rows[i]["STAFFNAME"].ToString();
                                teamList.capTeamCode = ds.Tables[5].Rows[i]["CAPTEAMCODE"].ToString();
                                teamList.capTeamName = ds.Tables[5].Rows[i]["CAPTEAMNAME"].ToString();
                                teamList.aptTeamCode = ds.Tables[5].Rows[i]["APTTEAMCODE"].ToString();
                                teamList.aptTeamName = ds.Tables[5].Rows[i]["APTTEAMNAME"].ToString();
                                // Every entry carries the total row count, not its own position:
                                // with three rows, each entry's supportStaffTeamCount is "3".
                                teamList.supportStaffTeamCount = Convert.ToString(ds.Tables[5].Rows.Count);
                                LoginResult.CAPTeamList.Add(teamList);
                            }

                            LoginResult.Message = "Login Successfully";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If the failure happens after the status was read, Status keeps that value
                    // while Message holds the exception text.
                    LoginResult.Message = ex.Message.ToString();
                }
            }
            else if (LoginDetails.username == "admin" && LoginDetails.password == System.Configuration.ConfigurationManager.AppSettings["AdminPassword"])
            {
                // The admin path never touches the database. It returns one fixed role and fixed
                // codes, and leaves Message, ScreenPermissions, CAPTeamList and the team fields
                // unset.
                LoginResult.Roles = new List<Role>();
                Role rolelist = new Role();
                rolelist.Rolecode = "ROL0000000";
                rolelist.RoleName = "Super Admin";
                rolelist.isDefault = true;
                LoginResult.Roles.Add(rolelist);
                LoginResult.Status = "PSUCCESS";
                LoginResult.UserCode = "USM0000000";
                LoginResult.Username = "Admin";
                LoginResult.ClientCode = "CLI0000000";
            }
            else
            {
                // Roles, ScreenPermissions and CAPTeamList are not allocated on this path, and
                // Message is not set.
                LoginResult.Status = "PERROR";
            }

            return CommonUtils.WriteJson(LoginResult);
        }


        /// <summary>
        /// Loads the data a food diary screen starts from; the response shape depends on the role
        /// code sent.
        /// </summary>
        public Stream FETCH_INIT_FOOD_DIARY(FoodDiary inputValues)
        {
            FoodDiaryDetails response = new FoodDiaryDetails();
            try {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_INIT_FOOD_DIARY", cn);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = inputValues.CLIENTCODE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = inputValues.PLAYERCODE;
                    cmd.Parameters.Add("@ROLECODE", SqlDbType.NVarChar).Value = inputValues.ROLECODE;
                    cn.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);

                    // The literal role code selects the meal and diary view, and any other role
                    // gets game, team and player lists. A null ROLECODE throws
                    // NullReferenceException here, which is caught below as STATUS false.
                    if (inputValues.ROLECODE.Equals("ROL0000002"))
                    {
                        // In this branch table 0 holds meals and table 1 the player's diary
                        // entries.
                        List<Meal> mealList = new List<Meal>();
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            Meal meal = new Meal();
                            meal.MEALCODE = ds.Tables[0].Rows[i]["CODE"].ToString();
                            meal.MEALNAME = ds.Tables[0].Rows[i]["NAME"].ToString();
                            mealList.Add(meal);
                        }
                        response.MEALS = mealList;

                        List<FoodDiary> foodDiaryList = new List<FoodDiary>();
                        for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                        {
                            FoodDiary foodDiary = new FoodDiary();
                            foodDiary.DATE = ds.Tables[1].Rows[i]["DATE"].ToString();
                            foodDiary.STARTTIME = ds.Tables[1].Rows[i]["STARTTIME"].ToString();
                            foodDiary.ENDTIME = ds.Tables[1].Rows[i]["ENDTIME"].ToString();
                            foodDiary.MEALCODE = ds.Tables[1].Rows[i]["MEALCODE"].ToString();
                            foodDiary.MEALNAME = ds.Tables[1].Rows[i]["MEALNAME"].ToString();
                            foodDiary.FOOD = ds.Tables[1].Rows[i]["FOOD"].ToString();
                            foodDiary.LOCATION = ds.Tables[1].Rows[i]["LOCATION"].ToString();
                            foodDiary.FOODDIARYCODE = ds.Tables[1].Rows[i]["FOODDIARYCODE"].ToString();
                            foodDiaryList.Add(foodDiary);
                        }
                        response.FOODDIARYS = foodDiaryList;
                    }
                    else
                    {
                        // In this branch tables 0, 1 and 2 hold games, teams and players. Teams
                        // carry their GAMECODE and players both GAMECODE and TEAMCODE, linking
                        // them to the lists above.
                        List<FoodGame> gameList = new List<FoodGame>();
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            FoodGame game = new FoodGame();
                            game.GAMECODE = ds.Tables[0].Rows[i]["GAMECODE"].ToString();
                            game.GAMENAME = ds.Tables[0].Rows[i]["GAMEDESC"].ToString();
                            gameList.Add(game);
                        }
                        response.GAMES = gameList;

                        List<FoodTeam> teamList = new List<FoodTeam>();
                        for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                        {
                            FoodTeam team = new FoodTeam();
                            team.TEAMCODE = ds.Tables[1].Rows[i]["TEAMCODE"].ToString();
                            team.TEAMNAME = ds.Tables[1].Rows[i]["TEAMNAME"].ToString();
                            team.GAMECODE = ds.Tables[1].Rows[i]["GAMECODE"].ToString();
                            teamList.Add(team);
                        }
                        response.TEAMS = teamList;

                        List<FoodPlayer> playerList = new List<FoodPlayer>();
                        for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                        {
                            FoodPlayer player = new FoodPlayer();
                            player.ATHLETECODE = ds.Tables[2].Rows[i]["ATHLETECODE"].ToString();
                            player.ATHLETENAME = ds.Tables[2].Rows[i]["ATHLETENAME"].ToString();
                            player.GAMECODE = ds.Tables[2].Rows[i]["GAMECODE"].ToString();
                            player.TEAMCODE = ds.Tables[2].Rows[i]["TEAMCODE"].ToString();
                            playerList.Add(player);
                        }
                        response.PLAYERS = playerList;
                    }
                    // STATUS true means only that the procedure ran and the tables were read; no
                    // status row from the procedure is checked in this method.
                    response.STATUS = true;
                    response.MESSAGE = "Success";
                    // Returning inside the using block serializes the response before the
                    // connection is disposed.
                    return CommonUtils.WriteJson(response);
                }
            }
            catch (Exception ex)
            {
                // Lists already assigned before the failure stay in the response; for example,
                // MEALS survives if reading the diary table throws.
                response.STATUS = false;
                response.MESSAGE = ex.Message;
                return CommonUtils.WriteJson(response);
            }
        }

        /// <summary>
        /// Updates one diary entry identified by FOODDIARYCODE and returns the refreshed diary list
        /// with the procedure's status and message.
        /// </summary>
        public Stream UPDATE_FOOD_DIARY(FoodDiary inputValues)
        {
            FoodDiaryDetails response = new FoodDiaryDetails();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_UPDATE_FOOD_DIARY", cn);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = inputValues.CLIENTCODE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = inputValues.PLAYERCODE;
                    cmd.Parameters.Add("@FOODDIARYCODE", SqlDbType.NVarChar).Value = inputValues.FOODDIARYCODE;
                    // DATE is passed as the string it arrived as and is converted to a date when
                    // the command runs. A value that can't be converted makes Fill throw into the
                    // catch.
                    cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = inputValues.DATE;
                    cmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = inputValues.STARTTIME;
                    cmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = inputValues.ENDTIME;
                    cmd.Parameters.Add("@MEAL", SqlDbType.NVarChar).Value = inputValues.MEALCODE;
                    cmd.Parameters.Add("@FOOD", SqlDbType.NVarChar).Value = inputValues.FOOD;
                    cmd.Parameters.Add("@LOCATION", SqlDbType.NVarChar).Value = inputValues.LOCATION;
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = inputValues.MODIFIEDBY;
                    cn.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    
                    // Table 1 is read before the status row, so the list is returned whether or
                    // not the procedure reports success.
                    List<FoodDiary> foodDiaryList = new List<FoodDiary>();
                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        FoodDiary foodDiary = new FoodDiary();
                        foodDiary.DATE = ds.Tables[1].Rows[i]["DATE"].ToString();
                        foodDiary.STARTTIME = ds.Tables[1].Rows[i]["STARTTIME"].ToString();
                        foodDiary.ENDTIME = ds.Tables[1].Rows[i]["ENDTIME"].ToString();
                        foodDiary.MEALCODE = ds.Tables[1].Rows[i]["MEALCODE"].ToString();
                        foodDiary.MEALNAME = ds.Tables[1].Rows[i]["MEALNAME"].ToString();
                        foodDiary.FOOD = ds.Tables[1].Rows[i]["FOOD"].ToString();
                        foodDiary.LOCATION = ds.Tables[1].Rows[i]["LOCATION"].ToString();
                        foodDiary.FOODDIARYCODE = ds.Tables[1].Rows[i]["FOODDIARYCODE"].ToString();
                        foodDiaryList.Add(foodDiary);
                    }
                    response.FOODDIARYS = foodDiaryList;
                    // Success here is the literal "SUCCESS", not the "PSUCCESS" the event and
                    // login procedures use. Any other text gives STATUS false with the procedure's
                    // MESSAGE.
                    response.STATUS = (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS")) ? true:false;
                    response.MESSAGE = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    return CommonUtils.WriteJson(response);
                }
            }
            catch (Exception ex)
            {
                response.STATUS = false;
                response.MESSAGE = ex.Message;
                return CommonUtils.WriteJson(response);
            }
        }

        /// <summary>
        /// Deletes one diary entry and returns the list, status and message in the same layout as
        /// UPDATE_FOOD_DIARY: table 0 is a status row and table 1 the entries.
        /// </summary>
        public Stream DELETE_FOOD_DIARY(FoodDiary inputValues)
        {
            FoodDiaryDetails response = new FoodDiaryDetails();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_DELETE_FOOD_DIARY", cn);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = inputValues.CLIENTCODE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = inputValues.PLAYERCODE;
                    cmd.Parameters.Add("@FOODDIARYCODE", SqlDbType.NVarChar).Value = inputValues.FOODDIARYCODE;
                    cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = inputValues.MODIFIEDBY;
                    cn.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);

                    // An empty table 1 yields an empty list, not null.
                    List<FoodDiary> foodDiaryList = new List<FoodDiary>();
                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        FoodDiary foodDiary = new FoodDiary();
                        foodDiary.DATE = ds.Tables[1].Rows[i]["DATE"].ToString();
                        foodDiary.STARTTIME = ds.Tables[1].Rows[i]["STARTTIME"].ToString();
                        foodDiary.ENDTIME = ds.Tables[1].Rows[i]["ENDTIME"].ToString();
                        foodDiary.MEALCODE = ds.Tables[1].Rows[i]["MEALCODE"].ToString();
                        foodDiary.MEALNAME = ds.Tables[1].Rows[i]["MEALNAME"].ToString();
                        foodDiary.FOOD = ds.Tables[1].Rows[i]["FOOD"].ToString();
                        foodDiary.LOCATION = ds.Tables[1].Rows[i]["LOCATION"].ToString();
                        foodDiary.FOODDIARYCODE = ds.Tables[1].Rows[i]["FOODDIARYCODE"].ToString();
                        foodDiaryList.Add(foodDiary);
                    }
                    response.FOODDIARYS = foodDiaryList;
                    // As in the update, only the exact text "SUCCESS" counts as success.
                    response.STATUS = (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS")) ? true : false;
                    response.MESSAGE = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    return CommonUtils.WriteJson(response);
                }
            }
            catch (Exception ex)
            {
                // Database and conversion errors arrive here with no diary list set and the
                // exception text as MESSAGE.
                response.STATUS = false;
                response.MESSAGE = ex.Message;
                return CommonUtils.WriteJson(response);
            }
        }

        /// <summary>
        /// Inserts a diary entry and returns the refreshed list, status and message in the same
        /// layout as the update and delete methods.
        /// </summary>
        public Stream INSERT_FOOD_DIARY(FoodDiary inputValues)
        {
            FoodDiaryDetails response = new FoodDiaryDetails();
            try
            {
                using (SqlConnection cn = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_INSERT_FOODDIARY", cn);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = inputValues.CLIENTCODE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = inputValues.PLAYERCODE;
                    // Convert.ToDateTime parses with the current culture, so the same text can
                    // mean different days under different regional settings. A null DATE becomes
                    // DateTime.MinValue, and unparseable text throws FormatException before the
                    // connection opens.
                    cmd.Parameters.Add("@DATE", SqlDbType.Date).Value = Convert.ToDateTime(inputValues.DATE);
                    cmd.Parameters.Add("@STARTTIME", SqlDbType.NVarChar).Value = inputValues.STARTTIME;
                    cmd.Parameters.Add("@ENDTIME", SqlDbType.NVarChar).Value = inputValues.ENDTIME;
                    cmd.Parameters.Add("@MEAL", SqlDbType.NVarChar).Value = inputValues.MEALCODE;
                    cmd.Parameters.Add("@FOOD", SqlDbType.NVarChar).Value = inputValues.FOOD;
                    cmd.Parameters.Add("@LOCATION", SqlDbType.NVarChar).Value = inputValues.LOCATION;
                    cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = inputValues.CREATEDBY;
                    cn.Open();
                    DataSet ds = new DataSet();
                    sda.Fill(ds);
                    
                    List<FoodDiary> foodDiaryList = new List<FoodDiary>();
                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        FoodDiary foodDiary = new FoodDiary();
                        foodDiary.DATE = ds.Tables[1].Rows[i]["DATE"].ToString();
                        foodDiary.STARTTIME = ds.Tables[1].Rows[i]["STARTTIME"].ToString();
                        foodDiary.ENDTIME = ds.Tables[1].Rows[i]["ENDTIME"].ToString();
                        foodDiary.MEALCODE = ds.Tables[1].Rows[i]["MEALCODE"].ToString();
                        foodDiary.MEALNAME = ds.Tables[1].Rows[i]["MEALNAME"].ToString();
                        foodDiary.FOOD = ds.Tables[1].Rows[i]["FOOD"].ToString();
                        foodDiary.LOCATION = ds.Tables[1].Rows[i]["LOCATION"].ToString();
                        foodDiary.FOODDIARYCODE = ds.Tables[1].Rows[i]["FOODDIARYCODE"].ToString();
                        foodDiaryList.Add(foodDiary);
                    }
                    response.FOODDIARYS = foodDiaryList;
                    // Same rule as the update and delete methods: only "SUCCESS" in table 0 gives
                    // STATUS true.
                    response.STATUS = (ds.Tables[0].Rows[0]["ERRORSTATUS"].ToString().Equals("SUCCESS")) ? true : false;
                    response.MESSAGE = ds.Tables[0].Rows[0]["MESSAGE"].ToString();
                    return CommonUtils.WriteJson(response);
                }
            }
            catch (Exception ex)
            {
                // On failure FOODDIARYS is never set, so the client receives only STATUS false and
                // the exception's message.
                response.STATUS = false;
                response.MESSAGE = ex.Message;
                return CommonUtils.WriteJson(response);
            }
        }
    }
}
