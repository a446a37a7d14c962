/*
 * Stores recorded files as blobs in one SQLite database file, recordfiles.db under dbPath, with a
 * separate table for each local calendar day named "file" followed by the yyyyMMdd stamp.
 * InsertFile writes into today's table. ReadFile finds a file's table from the first eight
 * characters of its name. ReadToTable and ReadHistoryToTable list one group's metadata rows,
 * newest first. DeleteFileByName removes named rows from one day's table. Each method opens and
 * disposes its own connection, so calls need no order, but all depend on the shared static dbPath;
 * failures are logged through AppLogger, and only InsertFile rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using IxtaTro.Utils.Log;
 
namespace DataManager.Common
{
    public class SqliteHelp
    {
        /// <summary>
        /// Captured once when the type initialises, so a later change of working directory does not
        /// move the database; because the field is public and mutable, assigning it redirects every
        /// method here.
        /// </summary>
        public static string dbPath = Environment.CurrentDirectory;//当前工作目录

        /// <summary>
        /// The row always goes into the table for the current local day, whatever the file name is,
        /// so ReadFile can only find it later if the name starts with that same eight-digit day
        /// stamp.
        /// </summary>
        public static void InsertFile(String filename, Byte[] bytes, uint userId, uint groupId, string membername)
        {
            try
            {
                // The directory must exist before Open, because SQLite creates the database file
                // inside it but not the folder.
                if (!(Directory.Exists(dbPath)))
                {
                    Directory.CreateDirectory(dbPath);
                }
                // Every method builds this same string with a Windows backslash separator, which
                // is what makes them all share one file.
                string connectionstring = "Data Source =" + dbPath + "\\recordfiles.db";
                using (SQLiteConnection cnn = new SQLiteConnection(connectionstring))
                {
                    cnn.Open();
                    string date = System.DateTime.Now.ToString("yyyyMMdd");
                    string tablename = "file" + date;
                    // Whichever method runs first on a day creates the table, so this column list
                    // must stay identical to the CREATE statements in ReadToTable and
                    // ReadHistoryToTable and must match the positional VALUES order below.
                    string str = "CREATE TABLE IF NOT EXISTS " + tablename + " (filename varchar(50), file blob, filesize int, createtime datetime,userId int,groupId int,membername varchar(20));";//groupId=0 表示大厅内容，否则为群组录音
                    using (SQLiteCommand mycommand = new SQLiteCommand(str, cnn))
                    {
                        mycommand.ExecuteNonQuery();

                        using (var insertCommand = new SQLiteCommand(cnn))
                        {
                            // No column names are given, so the values bind by position: filename,
                            // file, filesize, createtime, userId, groupId, membername. The
                            // parameters themselves bind by name, so the Add calls can come in any
                            // order.
                            insertCommand.CommandText = "INSERT INTO " + tablename + " VALUES(@filename, @file,@filesize,@createtime,@userId,@groupId,@membername)";

                            insertCommand.Parameters.Add("@file", DbType.Binary).Value = bytes;
                            // The size is taken from the byte array rather than supplied by the
                            // caller, and createtime is the local clock at the moment of insert.
                            insertCommand.Parameters.AddWithValue("@filesize", bytes.Length);
                            insertCommand.Parameters.AddWithValue("@createtime", DateTime.Now);
                            insertCommand.Parameters.AddWithValue("@filename", filename);
                            insertCommand.Parameters.AddWithValue("@userId", userId);
                            insertCommand.Parameters.AddWithValue("@groupId", groupId);
                            insertCommand.Parameters.AddWithValue("@membername", membername);
                            insertCommand.ExecuteNonQuery();

                            cnn.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
                // The exception is rethrown after logging, so callers of InsertFile see the
                // failure; the read and delete methods swallow theirs instead.
                throw;
            }


        }

        /// <summary>
        /// Returns null when no row matches, when the name has fewer than eight characters
        /// (Substring throws and the catch handles it), or when that day's table does not exist. If
        /// several rows share the name, the loop leaves the blob of the last row read. Unlike the
        /// other methods, it does not create the directory or the table.
        /// </summary>
        public static byte[] ReadFile(string filename)
        {
            byte[] bytes = null;
            try
            {
                string tablename = ToTablename(filename);
                SQLiteConnection cnn = null;
                string connectionstring = "Data Source =" + dbPath + "\\recordfiles.db";
                using (cnn = new SQLiteConnection(connectionstring))
                {
                    cnn.Open();
                    string str = "select * from " + tablename + " where filename=@filename";
                    using (SQLiteCommand mycommand = new SQLiteCommand(str, cnn))
                    {
                        mycommand.Parameters.AddWithValue("@filename", filename);
                        SQLiteDataReader myreader = mycommand.ExecuteReader();
                        while (myreader.Read())
                        {
                            // Index 1 is the blob only because select * returns columns in the
                            // CREATE order, where file is the second column.
                            bytes = (byte[])myreader[1];
                        }
                        myreader.Close();
                        cnn.Close();
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }
            return bytes;
        }

        /// <summary>
        /// The limit is clamped to between 1 and 50, so 0 becomes 1 and 80 becomes 50. Only the
        /// current day's table is queried.
        /// </summary>
        public static DataTable ReadToTable(uint groupID, int top, DateTime dtime)
        {
            if (top < 1)
            {
                top = 1;
            }
            else if (top > 50)
            {
                top = 50;
            }
            DataTable dt = new DataTable();
            try
            {
                // The table comes from the current local date, the same rule InsertFile uses, so
                // the listing shows what was recorded today.
                string tablename = "file" + System.DateTime.Now.ToString("yyyyMMdd");

                SQLiteConnection cnn = null;
                if (!(Directory.Exists(dbPath)))
                {
                    Directory.CreateDirectory(dbPath);
                }
                string connectionstring = "Data Source =" + dbPath + "\\recordfiles.db";
                using (cnn = new SQLiteConnection(connectionstring))
                {
                    cnn.Open();
                    // Creating the table first means a day with no recordings returns an empty
                    // DataTable instead of a "no such table" error.
                    string sqlstr = "CREATE TABLE IF NOT EXISTS " + tablename + " (filename varchar(50), file blob, filesize int, createtime datetime,userId int,groupId int,membername varchar(20));";
                    using (SQLiteCommand cmd1 = new SQLiteCommand(sqlstr, cnn))
                    {
                        cmd1.ExecuteNonQuery();
                        string str = "";
                        // The blob column is left out, so listing rows does not load file
                        // contents. Rows are the newest first, and at most top of them are
                        // returned.
                        str = "select  filename,filesize,createtime,userId,groupId,membername from " + tablename + " where groupId=" + groupID + " order by createtime  desc  limit  " + top.ToString();
                        using (SQLiteCommand cmd = new SQLiteCommand(str, cnn))
                        {
                            SQLiteDataReader myreader = cmd.ExecuteReader();
                            // DataTable.Load reads the reader to the end and builds the table's
                            // columns from the reader's schema. On an exception, the caller gets
                            // an empty or partly loaded table.
                            dt.Load(myreader);
                            cnn.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }

            return dt;
        }


        /// <summary>
        /// Works like ReadToTable, but the day comes from dtime and there is no row limit. Asking
        /// about any day creates an empty table for it in the database if none existed.
        /// </summary>
        public static DataTable ReadHistoryToTable(uint groupID, DateTime dtime)
        {
            DataTable dt = new DataTable();
            try
            {
                string tablename = "file" + dtime.ToString("yyyyMMdd");

                SQLiteConnection cnn = null;
                if (!(Directory.Exists(dbPath)))
                {
                    Directory.CreateDirectory(dbPath);
                }
                string connectionstring = "Data Source =" + dbPath + "\\recordfiles.db";
                using (cnn = new SQLiteConnection(connectionstring))
                {
                    cnn.Open();
                    string sqlstr = "CREATE TABLE IF NOT EXISTS " + tablename + " (filename varchar(50), file blob, filesize int, createtime datetime,userId int,groupId int,membername varchar(20));";
                    using (SQLiteCommand cmd1 = new SQLiteCommand(sqlstr, cnn))
                    {
                        cmd1.ExecuteNonQuery();
                        string str = "";
                        str = "select filename,filesize,createtime,userId,groupId,membername from " + tablename + " where groupId=" + groupID + "  order by createtime desc ";

                        using (SQLiteCommand cmd = new SQLiteCommand(str, cnn))
                        {
                            SQLiteDataReader myreader = cmd.ExecuteReader();
                            dt.Load(myreader);
                            cnn.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
            }

            return dt;
        }

        /// <summary>
        /// 批量删除文件
        /// </summary>
        /// <param name="datime"></param>
        /// <param name="listfilename"></param>
        /// <returns></returns>
        public static bool DeleteFileByName(DateTime datime, List<string> listfilename)
        {
            // Returns false only when an exception is caught, for example when that day's table
            // does not exist. It returns true when no rows matched, and also when the database
            // directory is missing and nothing runs.
            try
            {
                string tablename = "file" + datime.ToString("yyyyMMdd");
                SQLiteConnection cnn = null;
                if (Directory.Exists(dbPath))
                {
                    string connectionstring = "Data Source =" + dbPath + "\\recordfiles.db";
                    using (cnn = new SQLiteConnection(connectionstring))
                    {
                        cnn.Open();
                        // One placeholder is added per name. For three names, the loop and the
                        // TrimEnd give " where filename in(@f0,@f1,@f2)".
                        string strdel = " where filename in(";
                        for (int i = 0; i < listfilename.Count; i++)
                        {
                            strdel = strdel + "@f" + i + ",";
                        }
                        strdel = strdel.TrimEnd(new char[] { ',' }) + ")";
                        string str = "delete from  " + tablename + strdel;
                        using (SQLiteCommand cmd = new SQLiteCommand(str, cnn))
                        {
                            for (int i = 0; i < listfilename.Count; i++)
                            {
                                // Each parameter name is built from the same index as its
                                // placeholder above, so the two loops must stay in step.
                                cmd.Parameters.AddWithValue("@f" + i, listfilename[i]);
                            }
                            cmd.ExecuteNonQuery();
                            cnn.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppLogger.Instance.Log.Error(e.Message + e.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Takes the first eight characters as the day stamp, so a name that starts with yyyyMMdd
        /// maps to "file" followed by those digits. A name shorter than eight characters makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static string ToTablename(string filename)
        {
            string date = filename.Substring(0, 8);
            string tablename = "file" + date;
            return tablename;
        }
    }
}
