using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace StudyNotes
{
    class TopicsDAO
    {
        public const string DEFAULT = "";
        /// <summary>
        /// Each constant pairs a Topics column with a sort direction, ready to use in an ordering
        /// clause or a DataView sort.
        /// </summary>
        public const string DATE_DSC = "ticks DESC";
        public const string DATE_ASC = "ticks ASC";
        public const string NAME_DSC = "name DESC";
        public const string NAME_ASC = "name ASC";

        /// <summary>
        /// Creates the table used for the topics.
        /// </summary>
        public void CreateTable(SQLiteConnection connect)
        {
            // Any failure is swallowed, so calling this on a database that already has the table
            // does nothing.
            try
            {
                SQLiteCommand cmd = connect.CreateCommand();
                cmd.CommandText = "CREATE TABLE Topics (name TEXT,no_cards INTEGER,ticks INTEGER)";
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                //table already exists, happens with connections
            }

        }


        /// <summary>
        /// Creates a table of all topics.
        /// </summary>
        public DataTable TopicsList(SQLiteConnection connect)
        {
            SQLiteCommand cmd;
            SQLiteDataReader reader = null;
            DataTable topics = new DataTable();
            try
            {
                cmd = connect.CreateCommand();
                cmd.CommandText = "SELECT ROWID,name,no_cards,ticks FROM Topics";

                reader = cmd.ExecuteReader();

                DataColumn mycolumns = new DataColumn();

                mycolumns.ColumnName = "rowid";
                mycolumns.DataType = Type.GetType("System.Int64");
                topics.Columns.Add(mycolumns);

                // The rowid column becomes the primary key, so rows can be looked up by ROWID with
                // Rows.Find. A duplicate key during Load would throw and end up in the catch.
                DataColumn[] cols = new DataColumn[1];
                cols[0] = mycolumns;

                mycolumns = new DataColumn();
                mycolumns.ColumnName = "name";
                mycolumns.DataType = Type.GetType("System.String");
                topics.Columns.Add(mycolumns);

                mycolumns = new DataColumn();
                mycolumns.ColumnName = "no_cards";
                mycolumns.DataType = Type.GetType("System.Int32");
                topics.Columns.Add(mycolumns);

                mycolumns = new DataColumn();
                mycolumns.ColumnName = "ticks";
                mycolumns.DataType = Type.GetType("System.Int64");
                topics.Columns.Add(mycolumns);

                topics.PrimaryKey = cols;

                // Load fills the table from the reader using the columns defined above.
                topics.Load(reader);

                reader.Close();
            }
            catch (Exception)
            {
                //may occur only for empty database, should just skip
                if (reader != null)
                    reader.Close();
            }

            // The result is never null. If the query fails, the table has no rows and may have
            // only some of its columns.
            return topics;
        }


        /// <summary>
        /// Adds a new topic to the database with the specified name.
        /// 
        /// Returns the ROWID for the topic created, or -1 if the
        /// operation failed. (due to exception or other means)
        /// </summary>
        public long Add(SQLiteConnection connect, string name)
        {
            long insert_id;

            SQLiteDataReader find_id_reader = null;
            try
            {
                SQLiteCommand cmd = connect.CreateCommand();

                // Ticks come from local time in 100-nanosecond units since year 1, so later topics
                // always get larger values. A whole second adds 10,000,000. Sorting on ticks
                // therefore gives creation order.
                cmd.CommandText = "INSERT INTO Topics VALUES(@name,0," +
                    DateTime.Now.Ticks + ")";
                cmd.Parameters.AddWithValue("@name", name);

                cmd.ExecuteNonQuery();

                // The same command is reused for this query. last_insert_rowid() returns the ROWID
                // of the last insert on this connection, which is the row just added.
                cmd.CommandText = "SELECT last_insert_rowid()";

                find_id_reader = cmd.ExecuteReader();

                if (find_id_reader.Read())
                    insert_id = find_id_reader.GetInt64(0);
                else
                    insert_id = -1;

                find_id_reader.Close();

            }
            catch (Exception)
            {
                // Any exception gives -1, which the caller must treat as failure. Real ROWIDs from
                // SQLite are positive here.
                insert_id = -1;
                if (find_id_reader != null)
                    find_id_reader.Close();
            }
            return insert_id;
        }

        /// <summary>
        /// Increments the number of cards attribute for the specified topic
        /// by one.
        /// </summary>
        public void IncrementCardCount(SQLiteConnection connect, long topicid)
        {
            SQLiteCommand cmd;
            SQLiteDataReader reader = null;
            try
            {
                cmd = connect.CreateCommand();

                cmd.CommandText = "SELECT no_cards FROM Topics WHERE ROWID=@id";
                cmd.Parameters.AddWithValue("@id", topicid);

                reader = cmd.ExecuteReader();

                // If no topic has this id, nothing is read and nothing is updated.
                if (reader.Read())
                {
                    int no_cards = reader.GetInt32(0);

                    // The reader must be closed before the same command runs the UPDATE.
                    reader.Close();

                    // The count is read, changed and written back in two statements rather than
                    // one.
                    no_cards++;

                    cmd.CommandText = "UPDATE Topics SET no_cards=" + no_cards +
                        " WHERE ROWID=@id";

                    cmd.ExecuteNonQuery();

                }

            }
            catch (Exception)
            {

            }

        }


        /// <summary>
        /// Decrements the number of cards attribute of the specified topic by
        /// one.
        /// </summary>
        public void DecrementCardCount(SQLiteConnection connect, long topicid)
        {
            SQLiteCommand cmd;
            SQLiteDataReader reader = null;
            int no_cards;
            try
            {
                cmd = connect.CreateCommand();

                cmd.CommandText = "SELECT no_cards FROM Topics WHERE ROWID=@id";
                cmd.Parameters.AddWithValue("@id", topicid);

                reader = cmd.ExecuteReader();

                if (reader.Read())
                {
                    no_cards = reader.GetInt32(0);

                    reader.Close();

                    // There is no lower bound here, so a count of 0 becomes -1.
                    no_cards--;

                    cmd.CommandText = "UPDATE Topics SET no_cards=" + no_cards +
                        " WHERE ROWID=@id";

                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                if (reader != null)
                    reader.Close();
            }
            
        }


        /// <summary>
        /// Removes a topic from the database, given its ROWID.
        /// 
        /// Returns true if the operation succeeded, false otherwise.
        /// </summary>
        public bool RemoveTopic(SQLiteConnection connect, long topicid)
        {
            SQLiteCommand cmd;
            SQLiteTransaction trans = null;
            bool success = false;
            try
            {
                trans = connect.BeginTransaction();
                cmd = connect.CreateCommand();

                cmd.CommandText = "DELETE FROM Topics WHERE ROWID=@id";
                cmd.Parameters.AddWithValue("@id", topicid);

                // Cards are deleted only when a topic row was actually removed. An unknown id
                // leaves the cards alone and returns false.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    CardDAO cdao = new CardDAO();

                    // The topic row is deleted before its cards, in one transaction: if card
                    // deletion throws, the topic stays and the method returns false.
                    cdao.DeleteCards(connect, topicid);

                    success = true;
                }
                trans.Commit();
            }
            catch (Exception)
            {
                // Disposing an uncommitted transaction rolls it back.
                success = false;
                if (trans != null)
                    trans.Dispose();
            }

            return success;
        }


        /// <summary>
        /// Changes the name of the specified topic.
        /// Returns true if the operatation succeeded, false otherwise.
        /// </summary>
        public bool ChangeTopic(SQLiteConnection connect, long topicid, string new_name)
        {
            SQLiteCommand cmd;
            bool success = false;
            try
            {
                cmd = connect.CreateCommand();

                cmd.CommandText = "UPDATE Topics SET name=@name WHERE ROWID=@id";
                cmd.Parameters.AddWithValue("@name", new_name);
                cmd.Parameters.AddWithValue("@id", topicid);

                // True only when a row with this id exists. Renaming to the same name still counts
                // as success.
                if (cmd.ExecuteNonQuery() > 0)
                {
                    success = true;
                }
            }
            catch (Exception) { }

            return success;
        }

    }
}
