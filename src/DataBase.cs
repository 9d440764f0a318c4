/*
 * Opens the SQLite database file used by the program and creates the file and its tables on first
 * run. A single static instance is built when the class is first used, and its constructor works
 * out the file path. After that, Connection hands out a new open connection on every call.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;

namespace StudyNotes
{
    class DataBase
    {
        private const string DB_FILE = "snotes.db";
        private string db_source;
        private static DataBase instance = new DataBase();

        private DataBase()
        {            
            db_source = Application.UserAppDataPath;
            // Drops the last folder of the per-user data path, which is the product version folder
            // that UserAppDataPath adds, so the database file sits in the product folder and is
            // reused across versions.
            int x = db_source.LastIndexOf(Path.DirectorySeparatorChar);
            db_source = db_source.Substring(0,x);
            db_source = db_source + Path.DirectorySeparatorChar + DB_FILE;
            // Tables are created only together with a new file, topics first and then cards. An
            // existing file is used as it is.
            if( !File.Exists(db_source) )
            {                
                SQLiteConnection.CreateFile(db_source);
                SQLiteConnection connect =
                    new SQLiteConnection("DATA SOURCE=" + db_source);                
                connect.Open();
                // Create study notes tables.
                TopicsDAO tdao = new TopicsDAO();
                tdao.CreateTable(connect);
                CardDAO cdao = new CardDAO();
                cdao.CreateTable(connect);               
                connect.Close();
            }                      
        }

        public SQLiteConnection Connection()
        {
            SQLiteConnection conn = null;
            try
            {
                // Any exception is swallowed. The caller gets null if the constructor threw, or a
                // connection that was never opened if Open threw.
                conn = new SQLiteConnection("DATA SOURCE=" + db_source);                
                conn.Open();
            }
            catch (Exception)
            {
            }
            return (conn);
        }

        public static DataBase GetInstance()
        {            
            return(instance);
        }
    }
}
