using System.IO;

using MySqlConnector;

namespace ImportToolkit.Tests
{
    /// <summary>
    /// Source data for the wizard: XML files and databases of the stand-in's MariaDB server.
    /// </summary>
    public static class Source
    {
        public const string Database = "Server=localhost;Database=importtest;User ID=cms;Password=cms";
        public const string EmptyDatabase = "Server=localhost;Database=importempty;User ID=cms;Password=cms";


        /// <summary>
        /// The first value that the query gives on the stand-in's database.
        /// </summary>
        public static object Cms(string query)
        {
            using (var conn = new MySqlConnection("Server=localhost;Database=cms;User ID=cms;Password=cms"))
            using (var cmd = new MySqlCommand(query, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }


        /// <summary>
        /// Writes the XML to a new file and returns its path.
        /// </summary>
        public static string Xml(string xml)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, xml);
            return file;
        }


        /// <summary>
        /// Creates the databases anew: importtest with the table Contacts of three rows and the
        /// view OrgContacts, importempty with nothing.
        /// </summary>
        public static void CreateDatabases()
        {
            using (var conn = new MySqlConnection("Server=localhost;User ID=cms;Password=cms"))
            using (var cmd = new MySqlCommand(@"
                DROP DATABASE IF EXISTS importempty; CREATE DATABASE importempty;
                DROP DATABASE IF EXISTS importtest; CREATE DATABASE importtest; USE importtest;
                CREATE TABLE Contacts (ContactName VARCHAR(100), ContactEmail VARCHAR(100));
                INSERT INTO Contacts VALUES ('Ann', 'ann@example.org'), ('Bob', 'bob@example.com'), ('Cid', 'cid@example.org');
                CREATE VIEW OrgContacts AS SELECT * FROM Contacts WHERE ContactEmail LIKE '%.org';", conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
