using System;
using System.Data;
using System.Data.SQLite;

namespace StudyNotes
{
    class CardDAO
    {
        /// <summary>
        /// ROWID of the card stored by the last successful AddCard on this instance, -1 before.
        /// </summary>
        private long last_add_id = -1;

        /// <summary>
        /// Creates the table used for the cards.
        /// </summary>
        public void CreateTable(SQLiteConnection connect)
        {
            try
            {
                SQLiteCommand cmd = connect.CreateCommand();
                cmd.CommandText = "CREATE TABLE Cards (topic_id INTEGER,reference TEXT,notes TEXT)";
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                //table already exists, happens with connections
            }
        }


        /// <summary>
        /// Creates a table of the cards of one topic: the card's ROWID and its reference.
        /// </summary>
        public DataTable CardsList(SQLiteConnection connect, long topicid)
        {
            SQLiteCommand cmd;
            SQLiteDataReader reader = null;
            DataTable cards = new DataTable();
            try
            {
                cmd = connect.CreateCommand();
                cmd.CommandText = "SELECT ROWID,reference FROM Cards WHERE topic_id=@id";
                cmd.Parameters.AddWithValue("@id", topicid);

                reader = cmd.ExecuteReader();

                DataColumn mycolumns = new DataColumn();
                mycolumns.ColumnName = "rowid";
                mycolumns.DataType = Type.GetType("System.Int64");
                cards.Columns.Add(mycolumns);

                DataColumn[] cols = new DataColumn[1];
                cols[0] = mycolumns;

                mycolumns = new DataColumn();
                mycolumns.ColumnName = "reference";
                mycolumns.DataType = Type.GetType("System.String");
                cards.Columns.Add(mycolumns);

                cards.PrimaryKey = cols;

                cards.Load(reader);

                reader.Close();
            }
            catch (Exception)
            {
                if (reader != null)
                    reader.Close();
            }

            return cards;
        }


        /// <summary>
        /// Returns the reference and the notes of a card, or null if it can't be read.
        /// </summary>
        public string[] CardInfo(SQLiteConnection connect, long cardid)
        {
            SQLiteDataReader reader = null;
            string[] prop = null;
            try
            {
                SQLiteCommand cmd = connect.CreateCommand();
                cmd.CommandText = "SELECT reference,notes FROM Cards WHERE ROWID=@id";
                cmd.Parameters.AddWithValue("@id", cardid);

                reader = cmd.ExecuteReader();

                if (reader.Read())
                    prop = new string[] { reader.GetString(0), reader.GetString(1) };

                reader.Close();
            }
            catch (Exception)
            {
                prop = null;
                if (reader != null)
                    reader.Close();
            }
            return prop;
        }


        /// <summary>
        /// Adds a card to the specified topic and counts it there; LastAddId then gives its ROWID.
        /// Returns true if the operation succeeded, false otherwise.
        /// </summary>
        public bool AddCard(SQLiteConnection connect, long topicid, string reference, string notes)
        {
            bool success = false;
            try
            {
                SQLiteCommand cmd = connect.CreateCommand();
                cmd.CommandText = "INSERT INTO Cards VALUES(@topic,@reference,@notes)";
                cmd.Parameters.AddWithValue("@topic", topicid);
                cmd.Parameters.AddWithValue("@reference", reference);
                cmd.Parameters.AddWithValue("@notes", notes);

                if (cmd.ExecuteNonQuery() > 0)
                {
                    last_add_id = connect.LastInsertRowId;

                    TopicsDAO tdao = new TopicsDAO();
                    tdao.IncrementCardCount(connect, topicid);

                    success = true;
                }
            }
            catch (Exception) { }

            return success;
        }

        public long LastAddId()
        {
            return last_add_id;
        }


        /// <summary>
        /// Changes the reference and the notes of a card; a null argument leaves that field as
        /// stored. Returns true if the card was updated, false otherwise.
        /// </summary>
        public bool UpdateCard(SQLiteConnection connect, long cardid, string reference, string notes)
        {
            bool success = false;
            try
            {
                SQLiteCommand cmd = connect.CreateCommand();
                cmd.CommandText = "UPDATE Cards SET reference=COALESCE(@reference,reference)," +
                    "notes=COALESCE(@notes,notes) WHERE ROWID=@id";
                cmd.Parameters.AddWithValue("@reference", reference);
                cmd.Parameters.AddWithValue("@notes", notes);
                cmd.Parameters.AddWithValue("@id", cardid);

                if (cmd.ExecuteNonQuery() > 0)
                    success = true;
            }
            catch (Exception) { }

            return success;
        }


        /// <summary>
        /// Removes a card and takes it off its topic's count.
        /// Returns true if a card was removed, false otherwise.
        /// </summary>
        public bool DeleteCard(SQLiteConnection connect, long cardid, long topicid)
        {
            bool success = false;
            try
            {
                SQLiteCommand cmd = connect.CreateCommand();
                cmd.CommandText = "DELETE FROM Cards WHERE ROWID=@id";
                cmd.Parameters.AddWithValue("@id", cardid);

                if (cmd.ExecuteNonQuery() > 0)
                {
                    TopicsDAO tdao = new TopicsDAO();
                    tdao.DecrementCardCount(connect, topicid);

                    success = true;
                }
            }
            catch (Exception) { }

            return success;
        }


        /// <summary>
        /// Removes all the cards of a topic.
        /// </summary>
        public void DeleteCards(SQLiteConnection connect, long topicid)
        {
            SQLiteCommand cmd = connect.CreateCommand();
            cmd.CommandText = "DELETE FROM Cards WHERE topic_id=@id";
            cmd.Parameters.AddWithValue("@id", topicid);
            cmd.ExecuteNonQuery();
        }
    }
}
