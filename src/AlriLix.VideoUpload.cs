/*
 * Exposes video-upload operations backed by SQL Server stored procedures: saving an upload and
 * sharing it with users, deleting a video, loading the dropdown and grid data for the upload
 * screen, refreshing dependent dropdowns when the game, team or user type changes, and searching
 * the gallery. Each public method opens its own SqlConnection from Connectionstring and fills a
 * DataSet from one procedure. It then reads result tables by fixed index and column name into
 * DataContract objects, and returns the object passed through CommonUtils.WriteJson as a Stream.
 * No state is kept between calls beyond the shared Connectionstring, so the methods can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.IO;



namespace ALRILIX
{


    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Inserts one upload through SP_VIDEOUPLOAD_INSERT and builds the refreshed grid from the
        /// first result table. It then calls SP_VIDEOSHARE_INSERT once per entry in sharedUserID.
        /// There is no try/catch here, so any SQL or indexing exception reaches the caller instead
        /// of a Status/Message response.
        /// </summary>
        public Stream videoUploadSave(DataContract.VideoUpload videoupload)
        {
            // Response shell; only lstVideoGridDetails is filled, and it starts empty so an insert
            // that returns no rows still serialises an empty list.
            DataContract.VideoUpload Details = new ALRILIX.DataContract.VideoUpload();
            Details.lstVideoGridDetails = new List<DataContract.VideoUpload>();
            // The outer connection is closed right after Fill, but the using block stays open to
            // scope the sharing loop below, which opens its own connections.
            using (SqlConnection con = new SqlConnection(Connectionstring))
            {
                con.Open();
                SqlCommand cmd = new SqlCommand("SP_VIDEOUPLOAD_INSERT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videoupload.clientCode;
                // The same videoFile value is sent as @VIDEONAME here and again as @VIDEOFILEPATH
                // below.
                cmd.Parameters.Add("@VIDEONAME", SqlDbType.NVarChar).Value = videoupload.videoFile;
                cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = videoupload.moduleCode;
                cmd.Parameters.Add("@GAMETYPE", SqlDbType.NVarChar).Value = videoupload.gameCode;
                cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = videoupload.teamCode;
                cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = videoupload.playerCode;
                // videoDate is text (the grid code below fills it from ToString()), so it must
                // convert to a DateTime when the command executes; text that cannot be parsed
                // makes Fill throw.
                cmd.Parameters.Add("@VIDEODATE", SqlDbType.DateTime).Value = videoupload.videoDate;
                cmd.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = videoupload.categoryCode;
                cmd.Parameters.Add("@KEYWORDS", SqlDbType.NVarChar).Value = videoupload.keyWords;
                cmd.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = videoupload.comments;
                cmd.Parameters.Add("@VIDEOFILEPATH", SqlDbType.NVarChar).Value = videoupload.videoFile;
                cmd.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = videoupload.Createdby;
                // CREATEDDATE and MODIFIEDDATE come from two separate DateTime.Now reads in the
                // server's local time, so they can differ by a few ticks.
                cmd.Parameters.Add("@CREATEDDATE", SqlDbType.DateTime).Value = DateTime.Now;
                cmd.Parameters.Add("@MODIFIEDBY", SqlDbType.NVarChar).Value = videoupload.Createdby;
                cmd.Parameters.Add("@MODIFIEDDATE", SqlDbType.DateTime).Value = DateTime.Now;
                cmd.Parameters.Add("@VIDEOSTATUS", SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@YOUTUBEVIDEOID", SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@YOUTUBEVIDEOPATH", SqlDbType.NVarChar).Value = "";
                cmd.Parameters.Add("@USERNAME", SqlDbType.NVarChar).Value = videoupload.Createdby;
                cmd.Parameters.Add("@USERMAILID", SqlDbType.NVarChar).Value = "";
                // videoCode is passed as @VIDEOID alongside the insert fields.
                cmd.Parameters.Add("@VIDEOID", SqlDbType.NVarChar).Value = videoupload.videoCode;
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet ds = new DataSet();
                // The procedure is expected to return at least one result set: table 0 holds grid
                // rows, and table 1 holds VIDEOID rows that the sharing loop reads.
                da.Fill(ds);
                con.Close();
                if (ds != null)
                {
                    // Tables[0] throws if the procedure returned no result set. A DBNull column
                    // becomes an empty string through ToString(), so every grid field is non-null.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        DataContract.VideoUpload lstVideoGridDetails = new DataContract.VideoUpload();
                        lstVideoGridDetails.videoCode = dr["VIDEOCODE"].ToString();
                        lstVideoGridDetails.PlayerName = dr["PLAYERNAME"].ToString();
                        lstVideoGridDetails.CategoryName = dr["CATEGORY"].ToString();
                        lstVideoGridDetails.videoDate = dr["VIDEODATE"].ToString();
                        Details.lstVideoGridDetails.Add(lstVideoGridDetails);

                    }

                }

                // A null sharedUserID skips sharing entirely, and an empty array runs zero
                // iterations. In both cases Tables[1] is never touched, so a procedure returning
                // only one table is enough.
                if (videoupload.sharedUserID != null)
                {
                    for (int i = 0; i < videoupload.sharedUserID.Length; i++)
                    {
                        // Each shared user gets a fresh connection. With three IDs, three
                        // connections are opened and three share inserts run in sequence;
                        // duplicate IDs produce duplicate calls. An exception part-way leaves the
                        // earlier inserts in place.
                        using (SqlConnection conDetails = new SqlConnection(Connectionstring))
                        {
                            conDetails.Open();
                            string SHAREDUSERCODE = videoupload.sharedUserID[i];
                            string VIDEOCODE = "";
                            if (ds != null)
                            {
                                // Every row overwrites VIDEOCODE, so the value used is the VIDEOID
                                // of the last row in table 1. If table 1 has no rows, VIDEOCODE
                                // keeps the value set just above. The scan repeats for each shared
                                // user with the same result.
                                foreach (DataRow dr in ds.Tables[1].Rows)
                                {
                                    VIDEOCODE = dr["VIDEOID"].ToString();
                                }

                            }

                            // Links the video to one shared user within the caller's client and
                            // module. The filled DataSet is not read, so only the procedure's side
                            // effects matter.
                            SqlCommand cmduserDetails = new SqlCommand("SP_VIDEOSHARE_INSERT", conDetails);
                            cmduserDetails.CommandType = CommandType.StoredProcedure;
                            cmduserDetails.Parameters.Add("@SHAREDUSER", SqlDbType.NVarChar).Value = SHAREDUSERCODE;
                            cmduserDetails.Parameters.Add("@VIDEOID", SqlDbType.NVarChar).Value = VIDEOCODE;
                            cmduserDetails.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videoupload.clientCode;
                            cmduserDetails.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = videoupload.moduleCode;
                            cmduserDetails.Parameters.Add("@CREATEDBY", SqlDbType.NVarChar).Value = videoupload.Createdby;
                            SqlDataAdapter dauserdetails = new SqlDataAdapter(cmduserDetails);
                            DataSet dsuserdetails = new DataSet();
                            dauserdetails.Fill(dsuserdetails);
                            conDetails.Close();

                        }
                    }
                }
            }


            // Called after the using block has disposed both connections; the Stream produced by
            // WriteJson is the method's result.
            return CommonUtils.WriteJson(Details);

        }

        /// <summary>
        /// Deletes a video through AGAPT_VIDEO_DELETE and returns the grid rows that procedure
        /// sends back. On failure, Status is false and Message holds the exception text; on
        /// success, neither is set here.
        /// </summary>
        public Stream VIDEODELETE(DataContract.VideoUpload videoupload)
        {
            DataContract.VideoUpload Details = new ALRILIX.DataContract.VideoUpload();
            Details.lstVideoGridDetails = new List<DataContract.VideoUpload>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // The adapter keeps a reference to this same command, so the parameters and
                    // CommandType assigned after it is created still apply when Fill runs.
                    SqlCommand cmd = new SqlCommand("AGAPT_VIDEO_DELETE", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@VIDEOCODE", SqlDbType.NVarChar).Value = videoupload.videoCode;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videoupload.clientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = videoupload.Createdby;

                    // CommandType must be StoredProcedure before Fill, or the name would be sent
                    // as plain SQL text.
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet roledetails = new DataSet();
                    da.Fill(roledetails);
                    con.Close();
                    if (roledetails != null)
                    {
                        // Table 0 uses the same four grid columns as videoUploadSave, so the
                        // client can replace its grid with this list.
                        foreach (DataRow dr in roledetails.Tables[0].Rows)
                        {
                            DataContract.VideoUpload lstVideoGridDetails = new DataContract.VideoUpload();
                            lstVideoGridDetails.videoCode = dr["VIDEOCODE"].ToString();
                            lstVideoGridDetails.PlayerName = dr["PLAYERNAME"].ToString();
                            lstVideoGridDetails.CategoryName = dr["CATEGORY"].ToString();
                            lstVideoGridDetails.videoDate = dr["VIDEODATE"].ToString();
                            Details.lstVideoGridDetails.Add(lstVideoGridDetails);

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Grid rows added before the exception stay in the list and are serialised
                // together with the error.
                Details.Status = false; Details.Message = ex.Message.ToString();

            }
            return CommonUtils.WriteJson(Details);
        }

        //fetchvideoupload
        public Stream FETCHVIDEOUPLOAD(DataContract.VideoUpload videoupload)
        {
            // Loads everything the upload screen needs in one call to AGAPT_VIDEOUPLOAD_FETCH.
            // Every list is created up front so that each appears in the JSON even when empty or
            // when an error stops the reads part-way. The procedure must return eleven tables in a
            // fixed order (0 modules, 1 games, 2 teams, 3 players, 4 categories, 5 user types, 6
            // users, 7 grid rows, 8 video categories, 9 sub-categories, 10 team folders).
            DataContract.VideoUpload Details = new DataContract.VideoUpload();
            Details.lstVideoUploadModule = new List<DataContract.VideoUpload>();
            Details.lstVideoUploadGame = new List<DataContract.VideoUpload>();
            Details.lstVideoUploadTeam = new List<DataContract.VideoUpload>();
            Details.lstVideoUploadPlayer = new List<DataContract.VideoUpload>();
            Details.lstVideoUploadCategory = new List<DataContract.VideoUpload>();
            Details.lstVideoUploadUserType = new List<DataContract.VideoUpload>();
            Details.lstVideoUploadUser = new List<DataContract.VideoUpload>();
            Details.lstVideoGridDetails = new List<DataContract.VideoUpload>();
            Details.lstVideoCategories = new List<DataContract.FileUploadCategory>();
            Details.lstVideoSubCategories = new List<DataContract.FileUploadCategory>();
            Details.lstFilderandFiles = new List<ALRILIX.DataContract.FileUploadFolderDetails>();
            // Any exception, including an IndexOutOfRangeException when fewer than eleven tables
            // come back, is caught below. Lists filled before the failure are still returned.
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {

                    SqlCommand cmd = new SqlCommand("AGAPT_VIDEOUPLOAD_FETCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videoupload.clientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = videoupload.Createdby;
                    // Createdby is sent as @USERCODE and Userreferencecode as @USERREFCODE, so
                    // both must be set on the request.
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = videoupload.Userreferencecode;

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet fetchroleDdl = new DataSet();
                    da.Fill(fetchroleDdl);
                    con.Close();

                    if (fetchroleDdl != null)
                    {
                        // Tables are read strictly by position, so reordering the procedure's
                        // SELECTs shifts every mapping below.
                        foreach (DataRow dr in fetchroleDdl.Tables[0].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadModule = new DataContract.VideoUpload();
                            lstVideoUploadModule.Module = dr["MODULE"].ToString();
                            lstVideoUploadModule.ModuleName = dr["MODULENAME"].ToString();
                            Details.lstVideoUploadModule.Add(lstVideoUploadModule);

                        }

                        foreach (DataRow dr in fetchroleDdl.Tables[1].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadGame = new DataContract.VideoUpload();
                            lstVideoUploadGame.GameCode = dr["GAMECODE"].ToString();
                            lstVideoUploadGame.GameDesc = dr["GAMEDESC"].ToString();
                            Details.lstVideoUploadGame.Add(lstVideoUploadGame);

                        }

                        foreach (DataRow dr in fetchroleDdl.Tables[2].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadTeam = new DataContract.VideoUpload();
                            // These rows set teamCode and teamName, while videoUploadGameChange
                            // sets TeamCode and TeamName; C# treats names that differ only in case
                            // as separate members, so the JSON fields may differ between the two
                            // calls.
                            lstVideoUploadTeam.teamCode = dr["TEAMCODE"].ToString();
                            lstVideoUploadTeam.teamName = dr["TEAMNAME"].ToString();
                            Details.lstVideoUploadTeam.Add(lstVideoUploadTeam);

                        }


                        // Each player row also carries its GAMECODE and TEAMCODE.
                        foreach (DataRow dr in fetchroleDdl.Tables[3].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadPlayer = new DataContract.VideoUpload();
                            lstVideoUploadPlayer.PlayerCode = dr["ATHLETECODE"].ToString();
                            lstVideoUploadPlayer.PlayerName = dr["ATHLETENAME"].ToString();
                            lstVideoUploadPlayer.GameCode = dr["GAMECODE"].ToString();
                            lstVideoUploadPlayer.TeamCode = dr["TEAMCODE"].ToString();
                            Details.lstVideoUploadPlayer.Add(lstVideoUploadPlayer);

                        }

                        foreach (DataRow dr in fetchroleDdl.Tables[4].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadCategory = new DataContract.VideoUpload();
                            lstVideoUploadCategory.CategoryCode = dr["CATEGORYCODE"].ToString();
                            lstVideoUploadCategory.CategoryName = dr["CATEGORYNAME"].ToString();
                            // Category rows keep their MODULECODE in Module.
                            lstVideoUploadCategory.Module = dr["MODULECODE"].ToString();
                            Details.lstVideoUploadCategory.Add(lstVideoUploadCategory);

                        }


                        foreach (DataRow dr in fetchroleDdl.Tables[5].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadUserType = new DataContract.VideoUpload();
                            lstVideoUploadUserType.sharedUserCode = dr["ROLECODE"].ToString();
                            lstVideoUploadUserType.sharedUserType = dr["USERTYPE"].ToString();
                            Details.lstVideoUploadUserType.Add(lstVideoUploadUserType);

                        }


                        // For users, USERCODE goes into playerCode, REFCODE into sharedUser and
                        // ROLECODE into sharedUserCode. videoshareusertypeChange maps USERCODE
                        // into sharedUser instead, so the same field holds different codes
                        // depending on which call filled it.
                        foreach (DataRow dr in fetchroleDdl.Tables[6].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadUser = new DataContract.VideoUpload();
                            lstVideoUploadUser.playerCode = dr["USERCODE"].ToString();
                            lstVideoUploadUser.sharedUserName = dr["USERNAME"].ToString();
                            lstVideoUploadUser.sharedUser = dr["REFCODE"].ToString();
                            lstVideoUploadUser.sharedUserCode = dr["ROLECODE"].ToString();
                            Details.lstVideoUploadUser.Add(lstVideoUploadUser);

                        }

                        // Same four grid columns as the save and delete results.
                        foreach (DataRow dr in fetchroleDdl.Tables[7].Rows)
                        {
                            DataContract.VideoUpload lstVideoGridDetails = new DataContract.VideoUpload();
                            lstVideoGridDetails.videoCode = dr["VIDEOCODE"].ToString();
                            lstVideoGridDetails.PlayerName = dr["PLAYERNAME"].ToString();
                            lstVideoGridDetails.CategoryName = dr["CATEGORY"].ToString();
                            lstVideoGridDetails.videoDate = dr["VIDEODATE"].ToString();
                            Details.lstVideoGridDetails.Add(lstVideoGridDetails);
                        }

                        // Video categories and sub-categories use FileUploadCategory. Sub-category
                        // rows keep their parent CATEGORYCODE, so the two lists can be joined on
                        // it.
                        foreach (DataRow dr in fetchroleDdl.Tables[8].Rows)
                        {
                            DataContract.FileUploadCategory categorydetails = new DataContract.FileUploadCategory();
                            categorydetails.categoryCode = dr["CATEGORYCODE"].ToString();
                            categorydetails.categoryName = dr["CATEGORYNAME"].ToString();
                            Details.lstVideoCategories.Add(categorydetails);

                        }

                        foreach (DataRow dr in fetchroleDdl.Tables[9].Rows)
                        {
                            DataContract.FileUploadCategory categorydetails = new DataContract.FileUploadCategory();
                            categorydetails.categoryCode = dr["CATEGORYCODE"].ToString();
                            categorydetails.subCategoryCode = dr["SUBCATEGORYCODE"].ToString();
                            categorydetails.subCategoryName = dr["SUBCATEGORYNAME"].ToString();
                            Details.lstVideoSubCategories.Add(categorydetails);

                        }

                        // Team folders

                        foreach (DataRow dr in fetchroleDdl.Tables[10].Rows)
                        {
                            // Each team name from table 10 becomes a folder entry with folderType
                            // "Team" and isFolder true; no file entries are added here.
                            DataContract.FileUploadFolderDetails GetFolderFileDetails = new DataContract.FileUploadFolderDetails();
                            GetFolderFileDetails.folderFileName = dr["TEAMNAME"].ToString();
                            GetFolderFileDetails.folderType = "Team";
                            GetFolderFileDetails.isFolder = true;
                            Details.lstFilderandFiles.Add(GetFolderFileDetails);

                        }



                    }






                }
            }
            catch (Exception ex)
            {
                // Status and Message are set only on failure in this method.
                Details.Status = false; Details.Message = ex.Message.ToString();

            }
            return CommonUtils.WriteJson(Details);
        }



        /// <summary>
        /// Refreshes the team and player dropdowns for a chosen game through
        /// AGAPT_VIDEOUPLOAD_GAMECHANGE. It expects two result tables: teams first, then players.
        /// </summary>
        public Stream videoUploadGameChange(DataContract.VideoUpload videoupload)
        {
            DataContract.VideoUpload Details = new DataContract.VideoUpload();
            Details.lstVideoUploadTeam = new List<DataContract.VideoUpload>();
            Details.lstVideoUploadPlayer = new List<DataContract.VideoUpload>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_VIDEOUPLOAD_GAMECHANGE", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videoupload.clientCode;
                    cmd.Parameters.Add("@MODULE", SqlDbType.NVarChar).Value = videoupload.moduleCode;
                    // gameCode passes through ConvertNulltoEmpty, while clientCode, moduleCode and
                    // Userreferencecode are sent as they are.
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videoupload.gameCode);
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = videoupload.Userreferencecode;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet roledDdl1 = new DataSet();
                    da.Fill(roledDdl1);
                    con.Close();
                    if (roledDdl1 != null)
                    {
                        // Columns here are TEAM and PLAYER rather than the TEAMCODE and
                        // ATHLETECODE used by FETCHVIDEOUPLOAD.
                        foreach (DataRow dr in roledDdl1.Tables[0].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadTeam = new DataContract.VideoUpload();
                            lstVideoUploadTeam.TeamCode = dr["TEAM"].ToString();
                            lstVideoUploadTeam.TeamName = dr["TEAMNAME"].ToString();
                            Details.lstVideoUploadTeam.Add(lstVideoUploadTeam);

                        }

                        foreach (DataRow dr in roledDdl1.Tables[1].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadPlayer = new DataContract.VideoUpload();
                            lstVideoUploadPlayer.PlayerCode = dr["PLAYER"].ToString();
                            lstVideoUploadPlayer.PlayerName = dr["PLAYERNAME"].ToString();
                            Details.lstVideoUploadPlayer.Add(lstVideoUploadPlayer);

                        }
                        // Reached only after both tables have been read, so Status true means both
                        // lists are complete.
                        Details.Status = true;
                        Details.Message = "Success";

                    }

                }
            }
            catch (Exception ex)
            {
                // A missing second table lands here with the teams list already filled and Status
                // false.
                Details.Status = false; Details.Message = ex.Message.ToString();

            }
            return CommonUtils.WriteJson(Details);
        }




        /// <summary>
        /// Refreshes the player dropdown for a chosen game and team, reading only the first result
        /// table. Unlike the game-change call, no module or user reference code is sent.
        /// </summary>
        public Stream videoUploadTeamChange(DataContract.VideoUpload videoupload)
        {
            DataContract.VideoUpload Details = new DataContract.VideoUpload();
            Details.lstVideoUploadPlayer = new List<DataContract.VideoUpload>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("AGAPT_WORLOAD_TEAMCHANGE", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videoupload.clientCode;
                    // Both codes pass through ConvertNulltoEmpty before binding.
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videoupload.gameCode);
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videoupload.teamCode);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet roledDdl1 = new DataSet();
                    da.Fill(roledDdl1);
                    con.Close();
                    if (roledDdl1 != null)
                    {
                        foreach (DataRow dr in roledDdl1.Tables[0].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadPlayer = new DataContract.VideoUpload();
                            lstVideoUploadPlayer.PlayerCode = dr["PLAYER"].ToString();
                            lstVideoUploadPlayer.PlayerName = dr["PLAYERNAME"].ToString();
                            Details.lstVideoUploadPlayer.Add(lstVideoUploadPlayer);

                        }
                        // Set only after every player row has been added; any failure leaves
                        // Status false from the catch.
                        Details.Status = true;
                        Details.Message = "Success";

                    }

                }
            }
            catch (Exception ex)
            {
                Details.Status = false; Details.Message = ex.Message.ToString();

            }
            return CommonUtils.WriteJson(Details);
        }





        //videoshareusertypeChange
        public Stream videoshareusertypeChange(DataContract.VideoUpload videoupload)
        {
            // Returns the users for the selected user type through SP_VIDEOUPLOAD_FETCHUSER,
            // scoped by client and module. It fills only lstVideoUploadUser, with Status true on
            // success and false plus the exception text on failure.
            DataContract.VideoUpload Details = new DataContract.VideoUpload();
            Details.lstVideoUploadUser = new List<DataContract.VideoUpload>();

            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SP_VIDEOUPLOAD_FETCHUSER", con);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videoupload.clientCode;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = videoupload.moduleCode;
                    cmd.Parameters.Add("@USERTYPE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videoupload.sharedUserType);
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsDetails = new DataSet();
                    da.Fill(dsDetails);
                    con.Close();
                    if (dsDetails != null)
                    {
                        foreach (DataRow dr in dsDetails.Tables[0].Rows)
                        {
                            DataContract.VideoUpload lstVideoUploadUser = new DataContract.VideoUpload();
                            // USERCODE is stored in sharedUser, which is the field whose values
                            // are later sent back as entries of sharedUserID when saving.
                            lstVideoUploadUser.sharedUser = dr["USERCODE"].ToString();
                            lstVideoUploadUser.sharedUserName = dr["USERNAME"].ToString();
                            Details.lstVideoUploadUser.Add(lstVideoUploadUser);

                        }
                        Details.Status = true;
                        Details.Message = "Success";

                    }
                }

            }
            catch (Exception ex)
            {
                // Users read before the exception stay in the list.
                Details.Status = false; Details.Message = ex.Message.ToString();
            }

            return CommonUtils.WriteJson(Details);
        }

        //videoSearch

        public Stream videoSearch(DataContract.VideoGallary videogallary)
        {
            // Searches the gallery through AGAPT_VIDEOSERACH_PLAYERCHANGE and returns the matching
            // videos as display entries. Unlike the other public methods, it has no error
            // response: exceptions are rethrown to the caller.
            DataContract.VideoGallary Details = new DataContract.VideoGallary();
            Details.lstVideoDetails = new List<DataContract.VideoGallary>();
            try
            {
                // Only the exact, case-sensitive text "Select" is replaced, for the six code
                // filters; fromDate, toDate and keyWords are passed through unchanged. The request
                // object itself is modified.
                if (videogallary.clientCode == "Select")
                    videogallary.clientCode = "";

                if (videogallary.moduleCode == "Select")
                    videogallary.moduleCode = "";

                if (videogallary.gameCode == "Select")
                    videogallary.gameCode = "";

                if (videogallary.teamCode == "Select")
                    videogallary.teamCode = "";

                if (videogallary.playerCode == "Select")
                    videogallary.playerCode = "";

                if (videogallary.categoryCode == "Select")
                    videogallary.categoryCode = "";

                using (SqlConnection con = new SqlConnection(Connectionstring))
                {
                    // Every filter goes through ConvertNulltoEmpty. Userreferencecode is sent as
                    // @USERID.
                    SqlCommand cmd = new SqlCommand("AGAPT_VIDEOSERACH_PLAYERCHANGE", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.clientCode);
                    cmd.Parameters.Add("@MODULE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.moduleCode);
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.gameCode);
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.teamCode);
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.playerCode);
                    // Dates are bound as NVarChar, so any parsing or date comparison happens
                    // inside the procedure.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.fromDate);
                    cmd.Parameters.Add("@TODATE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.toDate);
                    cmd.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.categoryCode);
                    cmd.Parameters.Add("@KEYWORDS", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.keyWords);
                    cmd.Parameters.Add("@USERID", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.Userreferencecode);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // A CommandTimeout of 0 lets the search run with no time limit instead of the
                    // default 30 seconds.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet dsVideoGallary = new DataSet();
                    da.Fill(dsVideoGallary);



                    List<DataContract.VideoGallary> GetVideoDetails = new List<DataContract.VideoGallary>();
                    // Results are read from table 0 and added straight to Details.lstVideoDetails.
                    foreach (DataRow dr in dsVideoGallary.Tables[0].Rows)
                    {
                        DataContract.VideoGallary VideoDetails = new DataContract.VideoGallary();
                        VideoDetails.videoCode = dr["VIDEOCODE"].ToString();

                        // The display name joins three columns with single spaces. For example,
                        // FIRSTNAME "Sam", METASUBCODEDESCRIPTION "Drill" and a VIDEODATE value
                        // give "Sam Drill <date>"; a DBNull column becomes empty and leaves a
                        // double space.
                        VideoDetails.videoName = dr["FIRSTNAME"].ToString() + " " + dr["METASUBCODEDESCRIPTION"].ToString() + " " + dr["VIDEODATE"].ToString();
                       
                        // The stored relative path is prefixed with the upload folder, so
                        // "clip.mp4" becomes "VIDEOUPLOAD/clip.mp4".
                        VideoDetails.videoFile = "VIDEOUPLOAD/" + dr["VIDEOFILEPATH"].ToString();
                        VideoDetails.keyWords = dr["KEYWORDS"].ToString();
                        VideoDetails.comments = dr["COMMENTS"].ToString();
                       Details.lstVideoDetails.Add(VideoDetails);

                    }
                    // Returning inside the using block still disposes the connection, which Fill
                    // opened and closed on its own since it was never opened explicitly.
                    return CommonUtils.WriteJson(Details);
                }


            }
            catch (Exception ex)
            {
                // The exception propagates to the caller, so a search failure produces no JSON
                // Status/Message body.
                throw ex;
            }
        }



        /// <summary>
        /// Fetches gallery videos through AGAPT_VIDEOS_FETCH for the given filters and returns them
        /// as a flat list. The wrapper object created here only holds the list that is returned.
        /// </summary>
        private List<DataContract.VideoGallaryLoadDetails> GETVIDEOGALLARY(string CLIENTCODE, string MODULE, string GAMETYPE, string TEAMCODE, string PLAYERCODE, string FROMDATE, string TODATE, string CATEGORY)
        {
            DataContract.VideoGallaryLoadDetails getVideoGallaryLoadDetails = new DataContract.VideoGallaryLoadDetails();
            getVideoGallaryLoadDetails.videoGallaryLoadDetails = new List<DataContract.VideoGallaryLoadDetails>();
            try
            {
                using (SqlConnection con = new SqlConnection(Connectionstring))
                {

                    SqlCommand cmd = new SqlCommand("AGAPT_VIDEOS_FETCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = CLIENTCODE;
                    cmd.Parameters.Add("@MODULECODE", SqlDbType.NVarChar).Value = MODULE;
                    cmd.Parameters.Add("@GAMETYPE", SqlDbType.NVarChar).Value = GAMETYPE;
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = TEAMCODE;
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = PLAYERCODE;
                    // FROMDATE and TODATE arrive as strings but are bound as Date, so each must
                    // convert to a date when Fill executes or an exception is thrown.
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.Date).Value = FROMDATE;
                    cmd.Parameters.Add("@TODATE", SqlDbType.Date).Value = TODATE;
                    cmd.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = CATEGORY;
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    // CommandType is assigned a second time here, with the same value as above;
                    // the timeout of 0 removes the time limit.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet fetchroleDdl = new DataSet();
                    da.Fill(fetchroleDdl);

                    foreach (DataRow dr in fetchroleDdl.Tables[0].Rows)
                    {

                        // Each entry gets its own empty nested list, so the field is never null
                        // when serialised.
                        DataContract.VideoGallaryLoadDetails VIDEODETAILS = new DataContract.VideoGallaryLoadDetails();
                        VIDEODETAILS.videoGallaryLoadDetails = new List<DataContract.VideoGallaryLoadDetails>();
                        VIDEODETAILS.videoCode = dr["VIDEOCODE"].ToString();
                        VIDEODETAILS.videoName = dr["VIDEONAME"].ToString();
                        // The file path gets the same "VIDEOUPLOAD/" prefix as in videoSearch.
                        VIDEODETAILS.videoFile = "VIDEOUPLOAD/" + dr["VIDEOFILEPATH"].ToString();
                        VIDEODETAILS.keyWords = dr["KEYWORDS"].ToString();
                        getVideoGallaryLoadDetails.videoGallaryLoadDetails.Add(VIDEODETAILS);
                    }


                    // The returned list belongs to the wrapper created at the start of the method,
                    // and one entry is added per row of table 0.
                    return getVideoGallaryLoadDetails.videoGallaryLoadDetails;


                }

            }

            catch (Exception ex)
            {
                // Exceptions propagate, so callers get no partial list on failure.
                throw ex;
            }

        }
    }
}
