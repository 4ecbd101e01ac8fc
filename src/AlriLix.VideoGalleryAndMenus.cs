/*
 * Serves video-gallery, video-playback and menu-master requests for the partial AlriLix service
 * class, each method running one stored procedure and mapping its result sets into a data-contract
 * object that is returned as the stream from CommonUtils.WriteJson. Every method opens its own
 * SqlConnection from this.Connectionstring inside a using block, so no connection or command state
 * is shared between calls and they can be called in any order. The procedures must return their
 * result sets in the fixed order each method indexes, because tables are read by position and
 * columns by name. Failures are rethrown to the caller, except in videoGallaryGameChange, which
 * records them in the Status and Message fields of its reply.
 */
using ALRILIX.DataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Json;

namespace ALRILIX
{
    public partial class AlriLix : IAlriLix
    {
        /// <summary>
        /// Lists either folders or files for one client, user, team, player, category and
        /// sub-category, depending on a marker the procedure returns in its second result set; each
        /// row becomes a FileUploadFolderDetails entry in lstFilderandFiles.
        /// </summary>
        public Stream FETCH_AMAZONFOLDERDETAILS(FileUpload Pram)
        {
            VideoUpload FileUploadDetails = new VideoUpload();
            // The list is created before the query, so a procedure that returns no rows still
            // serializes as an empty list rather than a missing one.
            FileUploadDetails.lstFilderandFiles = new List<FileUploadFolderDetails>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_GETAMAZONFOLDERDETAILS", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.clientCode;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = Pram.Userreferencecode;
                    cmd.Parameters.Add("@TEAMNAME", SqlDbType.NVarChar).Value = Pram.teamName;
                    // Only this parameter is normalized: a null or empty playerName is sent as a
                    // null value instead of an empty string, while the other seven values pass
                    // through exactly as the caller supplied them.
                    cmd.Parameters.Add("@PLAYERNAME", SqlDbType.NVarChar).Value = string.IsNullOrEmpty(Pram.playerName) ? null : Pram.playerName;
                    cmd.Parameters.Add("@CATEGORYCODE", SqlDbType.NVarChar).Value = Pram.categoryCode;
                    cmd.Parameters.Add("@SUBCATEGORYCODE", SqlDbType.NVarChar).Value = Pram.subcategoryCode;
                    cmd.Parameters.Add("@FOLDERTYPE", SqlDbType.NVarChar).Value = Pram.folderType;
                    cmd.Parameters.Add("@FILETYPE", SqlDbType.NVarChar).Value = Pram.fileType;
                    // The adapter keeps a reference to cmd, so the parameters added above are the
                    // ones used when Fill runs.
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    con.Open();
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    con.Close();
                    // The procedure must return at least two result sets, and the first cell of
                    // the second one selects the mapping: exactly "folder" (case-sensitive) reads
                    // FOLDERNAME, FOLDERCODE and FOLDERTYPE columns, and any other value reads
                    // FILENAME, FILEPATH and FILETYPE. A missing second table or an empty one
                    // throws, and that exception is rethrown below.
                    if (ds.Tables[1].Rows[0][0].ToString() == "folder")
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            FileUploadFolderDetails Videogallary = new FileUploadFolderDetails();
                            Videogallary.folderFileName = dr["FOLDERNAME"].ToString();
                            Videogallary.folderFileCode = dr["FOLDERCODE"].ToString();
                            Videogallary.folderType = dr["FOLDERTYPE"].ToString();
                            // isFolder is the flag callers can use to tell entries apart, because
                            // folderFileName holds either a folder name or a file name.
                            Videogallary.isFolder = true;                            
                            FileUploadDetails.lstFilderandFiles.Add(Videogallary);
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            FileUploadFolderDetails Videogallary = new FileUploadFolderDetails();
                            // In file mode folderFileCode is not filled, so file entries carry
                            // filePath and fileType instead of a code.
                            Videogallary.folderFileName = dr["FILENAME"].ToString();
                            Videogallary.filePath = dr["FILEPATH"].ToString();
                            Videogallary.fileType = dr["FILETYPE"].ToString();
                            // File entries get the literal "file" as folderType, while folder
                            // entries copy FOLDERTYPE from the row.
                            Videogallary.folderType = "file";
                            Videogallary.isFolder = false;
                            FileUploadDetails.lstFilderandFiles.Add(Videogallary);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return CommonUtils.WriteJson(FileUploadDetails);
        }


        /// <summary>
        /// Returns every video the procedure lists for a client, user code and user reference code,
        /// as VideoGallary entries in lstVideoDetails.
        /// </summary>
        public Stream FETCHVIDEOGALLARY(VideoGallary videogallary)
        {
            VideoGallary VideoGallaryDetails = new VideoGallary();
            VideoGallaryDetails.lstVideoDetails = new List<VideoGallary>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_VIDEOS_FETCH", con);
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videogallary.clientCode;
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = videogallary.Createdby;
                    cmd.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = videogallary.Userreferencecode;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    // A timeout of 0 lets the command run with no time limit, so a slow procedure
                    // blocks the request rather than failing.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    // Fill opens the closed connection itself and closes it again afterwards,
                    // which is why this method never calls Open.
                    adp.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        VideoGallary Videogallary = new VideoGallary();
                        Videogallary.videoCode = dr["VIDEOCODE"].ToString();
                        // The display name joins three columns with single spaces, for example
                        // FIRSTNAME "A", METASUBCODEDESCRIPTION "B" and VIDEODATE "C" give "A B
                        // C"; a DBNull column converts to an empty string, so the spaces stay and
                        // "A  C" can result.
                        Videogallary.videoName = dr["FIRSTNAME"].ToString() + ' '+dr["METASUBCODEDESCRIPTION"].ToString() +' '+ dr["VIDEODATE"].ToString();
                        // The stored path is made relative to a VIDEOUPLOAD folder, e.g.
                        // "clip.mp4" becomes "VIDEOUPLOAD/clip.mp4"; an empty path still yields
                        // "VIDEOUPLOAD/".
                        Videogallary.videoFile = "VIDEOUPLOAD/" + dr["VIDEOFILEPATH"].ToString();   
                        Videogallary.keyWords = dr["KEYWORDS"].ToString();
                        Videogallary.comments = dr["COMMENTS"].ToString();
                        // The game, team and player codes are written to both the camel-case and
                        // the Pascal-case properties with the same value, so readers of either
                        // spelling see the same data.
                        Videogallary.gameCode = dr["GAMETYPE"].ToString();
                        Videogallary.GameCode = dr["GAMETYPE"].ToString();
                        Videogallary.teamCode = dr["TEAMCODE"].ToString();
                        Videogallary.TeamCode = dr["TEAMCODE"].ToString();
                        Videogallary.playerCode = dr["PLAYERCODE"].ToString();
                        Videogallary.PlayerCode = dr["PLAYERCODE"].ToString();
                        Videogallary.moduleCode = dr["MODULECODE"].ToString();
                        Videogallary.categoryCode = dr["CATEGORY"].ToString();
                        Videogallary.videoDate = dr["VIDEODATE"].ToString();
                        VideoGallaryDetails.lstVideoDetails.Add(Videogallary);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(VideoGallaryDetails);
        }

        /// <summary>
        /// Loads the teams and players available for a client, module and game, returning them in
        /// lstVideoGallaryTeam and lstVideoGallaryPlayer along with a Status flag and Message.
        /// </summary>
        public Stream videoGallaryGameChange(VideoGallary videogallary)
        {
            VideoGallary VideoGallaryDetails = new VideoGallary();
            VideoGallaryDetails.lstVideoGallaryTeam = new List<VideoGallary>();
            VideoGallaryDetails.lstVideoGallaryPlayer = new List<VideoGallary>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {                                        
                    SqlCommand command1 = new SqlCommand("SELNORIX_VIDEOUPLOAD_GAMECHANGE", con);
                    SqlDataAdapter adapter1 = new SqlDataAdapter(command1);
                    // The connection is opened before the parameters are added, which works
                    // because parameters are only sent when Fill executes the command.
                    con.Open();
                    command1.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = videogallary.clientCode;
                    command1.Parameters.Add("@MODULE", SqlDbType.NVarChar).Value = videogallary.moduleCode;
                    // gameCode is the only value passed through ConvertNulltoEmpty here; the
                    // client, module and user reference codes are sent as given.
                    command1.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.gameCode);
                    command1.Parameters.Add("@USERREFCODE", SqlDbType.NVarChar).Value = videogallary.Userreferencecode;
                    command1.CommandType = CommandType.StoredProcedure;
                    DataSet ds1 = new DataSet();
                    adapter1.Fill(ds1);
                    con.Close();
                    if (ds1 != null)
                    {
                        // The first result set must hold TEAM and TEAMNAME columns; each row
                        // becomes one team entry with only TeamCode and TeamName set.
                        foreach (DataRow dr1 in ds1.Tables[0].Rows)
                        {
                            VideoGallary Videogallary = new VideoGallary();
                            Videogallary.TeamCode = dr1["TEAM"].ToString();
                            Videogallary.TeamName = dr1["TEAMNAME"].ToString();
                            VideoGallaryDetails.lstVideoGallaryTeam.Add(Videogallary);
                        }
                        // The second result set supplies PLAYER and PLAYERNAME. If it is missing,
                        // the team list filled above is still returned, with Status false.
                        foreach (DataRow dr1 in ds1.Tables[1].Rows)
                        {
                            VideoGallary Videogallary = new VideoGallary();
                            Videogallary.PlayerCode = dr1["PLAYER"].ToString();
                            Videogallary.PlayerName = dr1["PLAYERNAME"].ToString();
                            VideoGallaryDetails.lstVideoGallaryPlayer.Add(Videogallary);
                        }
                        // Status and Message are set only after both tables have been read, so a
                        // true Status means both lists were filled.
                        VideoGallaryDetails.Status = true;
                        VideoGallaryDetails.Message = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                VideoGallaryDetails.Status = false;
                VideoGallaryDetails.Message = ex.Message.ToString();
            }
            return CommonUtils.WriteJson(VideoGallaryDetails);
        }

        /// <summary>
        /// Searches videos by client, module, game, team, player, date range and category,
        /// returning each match as a VideoGallary entry in lstVideoDetails.
        /// </summary>
        public Stream videoGallaryPlayerChange(VideoGallary videogallary)
        {
            VideoGallary VideoGallaryDetails = new VideoGallary();
            VideoGallaryDetails.lstVideoDetails = new List<VideoGallary>();
            try
            {
                // A filter value of exactly "Select" is replaced by an empty string for six of the
                // filters. This changes the caller's object in place, and fromDate and toDate are
                // not checked for "Select".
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
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_VIDEOSERACH_PLAYERCHANGE", con);
                    // Every filter, including both dates, goes through ConvertNulltoEmpty and is
                    // sent as NVarChar, so the dates are passed as text in whatever format the
                    // caller used.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.clientCode);
                    cmd.Parameters.Add("@MODULE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.moduleCode);
                    cmd.Parameters.Add("@GAMECODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.gameCode);
                    cmd.Parameters.Add("@TEAMCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.teamCode);
                    cmd.Parameters.Add("@PLAYERCODE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.playerCode);
                    cmd.Parameters.Add("@FROMDATE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.fromDate);
                    cmd.Parameters.Add("@TODATE", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.toDate);
                    cmd.Parameters.Add("@CATEGORY", SqlDbType.NVarChar).Value = ConvertNulltoEmpty(videogallary.categoryCode);   
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        VideoGallary Videogallary = new VideoGallary();
                        Videogallary.videoCode = dr["VIDEOCODE"].ToString();
                        // Unlike FETCHVIDEOGALLARY, the name comes straight from a VIDEONAME
                        // column instead of being joined from three columns, and only five fields
                        // are filled per video.
                        Videogallary.videoName = dr["VIDEONAME"].ToString();
                       Videogallary.videoFile = "VIDEOUPLOAD/" + dr["VIDEOFILEPATH"].ToString();
                        Videogallary.keyWords = dr["KEYWORDS"].ToString();
                        Videogallary.comments = dr["COMMENTS"].ToString();
                        VideoGallaryDetails.lstVideoDetails.Add(Videogallary);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(VideoGallaryDetails);
        }

        /// <summary>
        /// Gathers everything the player page needs for one video and user from a single procedure
        /// call, which must return five result sets in this order: video details, like totals,
        /// unlike totals, comments and related videos.
        /// </summary>
        public Stream PlayVideoInitialize(VideoPlay VideoPlay)
        {
            VideoPlay Video = new VideoPlay();
            Video.lstVideoDetails = new List<VideoPlay>();
            Video.lstTotalLikes = new List<VideoPlay>();
            Video.lstTotalUnLikes = new List<VideoPlay>();
            Video.lstCommentsDetails = new List<VideoPlay>();
            Video.lstRelatedVideos = new List<VideoPlay>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_VIDEOSPLAY_FETCH", con);
                    // The user reference code is sent as @USERID.
                    cmd.Parameters.Add("@VIDEOID", SqlDbType.NVarChar).Value = VideoPlay.videoID;
                    cmd.Parameters.Add("@USERID", SqlDbType.NVarChar).Value = VideoPlay.Userreferencecode;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet VideoDetails = new DataSet();
                    adp.Fill(VideoDetails);
                    foreach (DataRow dr in VideoDetails.Tables[0].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        videoDetails.videoCode = dr["VIDEOCODE"].ToString();
                        // The name is joined the same way as in FETCHVIDEOGALLARY, as first name,
                        // sub-code description and date separated by single spaces, and the file
                        // path gets the same "VIDEOUPLOAD/" prefix.
                        videoDetails.videoName = dr["FIRSTNAME"].ToString() + ' ' + dr["METASUBCODEDESCRIPTION"].ToString() + ' ' + dr["VIDEODATE"].ToString();     
                        videoDetails.videoFilePath = "VIDEOUPLOAD/" + dr["VIDEOFILEPATH"].ToString();
                        videoDetails.postedBy = dr["CREATEDBY"].ToString();                        
                        videoDetails.comments = dr["COMMENTS"].ToString();
                        Video.lstVideoDetails.Add(videoDetails);
                    }
                    foreach (DataRow dr in VideoDetails.Tables[1].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        // Each row of the second result set becomes an entry holding only a
                        // TOTALLIKES value kept as a string; callers read the count from these
                        // entries, not from a number field.
                        videoDetails.likes = dr["TOTALLIKES"].ToString();                   
                        Video.lstTotalLikes.Add(videoDetails);
                    }
                    foreach (DataRow dr in VideoDetails.Tables[2].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        // Unlike totals come from the third result set in the same shape as the
                        // likes above.
                        videoDetails.unlikes = dr["TOTALUNLIKES"].ToString();
                        Video.lstTotalUnLikes.Add(videoDetails);
                    }

                    foreach (DataRow dr in VideoDetails.Tables[3].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        videoDetails.commentId = dr["COMMENTID"].ToString();
                        videoDetails.comments = dr["COMMENTS"].ToString();
                        // In the comment rows userId is filled from CREATEDBY, and lastCmtDate
                        // comes from a separate LASTCMT column next to each comment's CREATEDDATE.
                        videoDetails.userId = dr["CREATEDBY"].ToString();
                        videoDetails.commentDate = dr["CREATEDDATE"].ToString();
                        videoDetails.lastCmtDate = dr["LASTCMT"].ToString();
                        Video.lstCommentsDetails.Add(videoDetails);
                    }
                    foreach (DataRow dr in VideoDetails.Tables[4].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        // Related videos use the same name and path rules as the main video
                        // details but do not set postedBy.
                        videoDetails.videoCode = dr["VIDEOCODE"].ToString();
                        videoDetails.videoName = dr["FIRSTNAME"].ToString() + ' ' + dr["METASUBCODEDESCRIPTION"].ToString() + ' ' + dr["VIDEODATE"].ToString();
                        videoDetails.videoFilePath = "VIDEOUPLOAD/" + dr["VIDEOFILEPATH"].ToString();
                        videoDetails.comments = dr["COMMENTS"].ToString();
                        Video.lstRelatedVideos.Add(videoDetails);
                    }



                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(Video);
        }

        /// <summary>
        /// Stores one comment or reply for a video and returns the comment rows the procedure sends
        /// back in lstCommentsDetails.
        /// </summary>
        public Stream saveUserComments(VideoPlay videoplay)
        {
            VideoPlay Video = new VideoPlay();
            Video.lstCommentsDetails = new List<VideoPlay>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_VIDEOSPLAY_INSERTCMT", con);
                    cmd.Parameters.Add("@VIDEOID", SqlDbType.NVarChar).Value = videoplay.videoID;
                    // replyId and the other three values are sent without normalization, so a null
                    // or empty replyId reaches the procedure exactly as received.
                    cmd.Parameters.Add("@REPLYID", SqlDbType.NVarChar).Value = videoplay.replyId;
                    cmd.Parameters.Add("@USERID", SqlDbType.NVarChar).Value = videoplay.userId;
                    cmd.Parameters.Add("@COMMENTS", SqlDbType.NVarChar).Value = videoplay.Savecomments;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        videoDetails.commentId = dr["COMMENTID"].ToString();
                        videoDetails.comments = dr["COMMENTS"].ToString();
                        // Here userId holds the USERNAME column, whereas PlayVideoInitialize fills
                        // the same field from CREATEDBY.
                        videoDetails.userId = dr["USERNAME"].ToString();
                        Video.lstCommentsDetails.Add(videoDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(Video);
        }

        /// <summary>
        /// Records a like from one user on one video and returns the TOTALLIKES rows from the
        /// procedure's first result set, so the caller can show the updated total.
        /// </summary>
        public Stream addLikes(VideoPlay videoplay)
        {
            VideoPlay Video = new VideoPlay();
            Video.lstTotalLikes = new List<VideoPlay>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_VIDEOSPLAY_INSERTLIKES", con);
                    cmd.Parameters.Add("@VIDEOID", SqlDbType.NVarChar).Value = videoplay.videoID;
                    cmd.Parameters.Add("@USERID", SqlDbType.NVarChar).Value = videoplay.userId;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet VideoDetails = new DataSet();
                    adp.Fill(VideoDetails);
                    foreach (DataRow dr in VideoDetails.Tables[0].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        videoDetails.likes = dr["TOTALLIKES"].ToString();
                        Video.lstTotalLikes.Add(videoDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(Video);
        }

        /// <summary>
        /// Mirrors addLikes for unlikes: it runs a different procedure and reads TOTALUNLIKES into
        /// lstTotalUnLikes.
        /// </summary>
        public Stream addUnLikes(VideoPlay videoplay)
        {
            VideoPlay Video = new VideoPlay();
            Video.lstTotalUnLikes = new List<VideoPlay>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_VIDEOSPLAY_INSERTUNLIKES", con);
                    cmd.Parameters.Add("@VIDEOID", SqlDbType.NVarChar).Value = videoplay.videoID;
                    cmd.Parameters.Add("@USERID", SqlDbType.NVarChar).Value = videoplay.userId;
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet VideoDetails = new DataSet();
                    adp.Fill(VideoDetails);
                    foreach (DataRow dr in VideoDetails.Tables[0].Rows)
                    {
                        VideoPlay videoDetails = new VideoPlay();
                        videoDetails.unlikes = dr["TOTALUNLIKES"].ToString();
                        Video.lstTotalUnLikes.Add(videoDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return CommonUtils.WriteJson(Video);
        }

        /// <summary>
        /// Loads the menu administration data in one call: three result sets fill the grid rows,
        /// the menu drop-down and the screen drop-down of a MenuMaster_DC.
        /// </summary>
        public Stream FETCHMENUMASTER(MenuMaster Pram)
        {
            MenuMaster_DC Menu = new MenuMaster_DC();
            Menu.lstmenu = new List<MenuMaster>();
            Menu.lstmenugrid = new List<MenuMaster>();
            Menu.lstScreen = new List<MenuMaster>();
            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_MENUMASTER_FETCH", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    con.Open();
                    // The @CLIENTCODE parameter is filled from Pram.Createdby; no other field of
                    // the request is read.
                    cmd.Parameters.Add("@CLIENTCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {

                        // Grid rows carry menu, screen and parent-menu codes and names. The first
                        // table reads the screen code from SCREENCODE, while the third table reads
                        // it from SCREENID, and both go into screenID.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            MenuMaster Menu_O = new MenuMaster();
                            Menu_O.menuID = dr["MENUCODE"].ToString();
                            Menu_O.menuName = dr["MENUNAME"].ToString();
                            Menu_O.screenID = dr["SCREENCODE"].ToString();
                            Menu_O.screenName = dr["SCREENNAME"].ToString();
                            Menu_O.parentmenuID = dr["PARENTMENUCODE"].ToString();
                            Menu.lstmenugrid.Add(Menu_O); //*** for grid.data
                        }
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            MenuMaster Menu_O = new MenuMaster();
                            Menu_O.menuID = dr["MENUCODE"].ToString();
                            Menu_O.menuName = dr["MENUNAME"].ToString();
                            Menu.lstmenu.Add(Menu_O); //*** for Dropdown
                        }
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            MenuMaster Menu_O = new MenuMaster();
                            Menu_O.screenID = dr["SCREENID"].ToString();
                            Menu_O.screenName = dr["SCREENNAME"].ToString();
                            Menu.lstScreen.Add(Menu_O); //*** for Screen Dropdown
                        }
                    }

                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception unchanged to the service caller.
                throw;
            }
            return CommonUtils.WriteJson(Menu);
        }

        /// <summary>
        /// Inserts a menu by name for the requesting user and returns the procedure's status plus
        /// refreshed menu lists, so the caller needs no separate FETCHMENUMASTER call.
        /// </summary>
        public Stream ADDNEWMENU(MenuMaster Pram)
        {
            MenuMaster_DC MConfig = new MenuMaster_DC();
            MConfig.lstmenu = new List<MenuMaster>();
            MConfig.lstmenugrid = new List<MenuMaster>();
            // Only these three lists are created; lstScreen is not assigned by this method.
            MConfig.result = new List<MenuMaster>();

            try
            {
                using (SqlConnection con = new SqlConnection(this.Connectionstring))
                {
                    SqlCommand cmd = new SqlCommand("SELNORIX_MENUMASTER_INSERT", con);
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    con.Open();
                    cmd.Parameters.Add("@MENUNAME", SqlDbType.NVarChar).Value = Pram.menuName;
                    // @SCREENCODE is always sent as an empty string, so a menu added here is never
                    // linked to a screen by this call.
                    cmd.Parameters.Add("@SCREENCODE", SqlDbType.NVarChar).Value = "";
                    cmd.Parameters.Add("@USERCODE", SqlDbType.NVarChar).Value = Pram.Createdby;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DataSet ds = new DataSet();
                    adp.Fill(ds);
                    con.Close();

                    if (ds != null)
                    {
                        // The first result set carries ERRORSTATUS values, stored in the action
                        // field of entries in result; callers read the outcome of the insert from
                        // there.
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            MenuMaster Menu_O = new MenuMaster();
                            Menu_O.action = dr["ERRORSTATUS"].ToString();
                            MConfig.result.Add(Menu_O); 
                        }

                        // The result-set order is reversed compared with FETCHMENUMASTER: the
                        // drop-down list comes second and the grid third.
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            MenuMaster Menu_O = new MenuMaster();
                            Menu_O.menuID = dr["MENUCODE"].ToString();
                            Menu_O.menuName = dr["MENUNAME"].ToString();
                            MConfig.lstmenu.Add(Menu_O);
                        }
                        foreach (DataRow dr in ds.Tables[2].Rows)
                        {
                            MenuMaster Menu_O = new MenuMaster();
                            Menu_O.menuID = dr["MENUCODE"].ToString();
                            Menu_O.menuName = dr["MENUNAME"].ToString();
                            Menu_O.screenID = dr["SCREENCODE"].ToString();
                            Menu_O.screenName = dr["SCREENNAME"].ToString();
                            Menu_O.parentmenuID = dr["PARENTMENUCODE"].ToString();
                            MConfig.lstmenugrid.Add(Menu_O); //*** for grid.data
                        }
                     }

                }
            }
            catch (Exception)
            {
                throw;
            }
            return CommonUtils.WriteJson(MConfig);
        }

    }
}
