using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using MySqlConnector;

namespace ImportToolkit
{
    /// <summary>
    /// Settings of one import: the target project and data type, the source and its selection,
    /// and the result.
    /// </summary>
    public class ImportProfile
    {
        #region "Target"

        /// <summary>
        /// Folder of the target web project.
        /// </summary>
        public string TargetFolder { get; set; }

        /// <summary>
        /// Why the last LoadTargetSettings failed.
        /// </summary>
        public string ErrorMessage { get; set; }

        public TargetTypeEnum TargetObjectType { get; set; }

        /// <summary>
        /// Code name of the target site, empty for global objects.
        /// </summary>
        public string TargetSiteName { get; set; }

        /// <summary>
        /// Class name of the detailed type; the UI culture code for resource strings.
        /// </summary>
        public string TargetClassName { get; set; }

        public bool ImportAsProducts { get; set; }

        #endregion


        #region "Source"

        public SourceTypeEnum SourceType { get; set; }

        public string SourceFileName { get; set; }

        public string SourceConnectionString { get; set; }

        public string TableName { get; set; }

        public string ViewName { get; set; }

        public string Where { get; set; }

        public string OrderBy { get; set; }

        public string Query { get; set; }

        #endregion


        #region "Result"

        public int TotalImported { get; set; }

        #endregion


        #region "Methods"

        /// <summary>
        /// Checks that the web.config of the target folder names the connection string
        /// CMSConnectionString and that its database answers; else sets ErrorMessage.
        /// </summary>
        public bool LoadTargetSettings()
        {
            ErrorMessage = null;
            string webConfig = Path.Combine(TargetFolder, "web.config");
            if (!File.Exists(webConfig))
            {
                ErrorMessage = "The file " + webConfig + " does not exist.";
                return false;
            }

            try
            {
                XElement add = XDocument.Load(webConfig).Descendants("connectionStrings").Elements("add")
                    .FirstOrDefault(e => (string)e.Attribute("name") == "CMSConnectionString");
                if (add == null)
                {
                    ErrorMessage = "The connection string CMSConnectionString is not in " + webConfig + ".";
                    return false;
                }

                using (var conn = new MySqlConnection((string)add.Attribute("connectionString")))
                {
                    conn.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// The first 100 kB of the source file.
        /// </summary>
        public string GetXMLPreview()
        {
            using (var reader = new StreamReader(SourceFileName))
            {
                var buffer = new char[100 * 1024];
                return new string(buffer, 0, reader.ReadBlock(buffer, 0, buffer.Length));
            }
        }


        /// <summary>
        /// Names of the tables in the source file.
        /// </summary>
        public ArrayList GetTablesFromXML()
        {
            var tables = new ArrayList();
            foreach (DataTable table in ReadXML().Tables)
            {
                tables.Add(table.TableName);
            }
            return tables;
        }


        public DataSet GetTablesFromSQL()
        {
            return GetSQLTables("BASE TABLE");
        }


        public DataSet GetViewsFromSQL()
        {
            return GetSQLTables("VIEW");
        }


        /// <summary>
        /// Forgets the result of the last import; the settings stay.
        /// </summary>
        public void CleanUp()
        {
            TotalImported = 0;
        }


        private DataSet ReadXML()
        {
            var ds = new DataSet();
            ds.ReadXml(SourceFileName);
            return ds;
        }


        /// <summary>
        /// Names of the source database's tables of the given type, in the first column.
        /// </summary>
        private DataSet GetSQLTables(string tableType)
        {
            using (var conn = new MySqlConnection(SourceConnectionString))
            using (var cmd = new MySqlCommand("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = @type ORDER BY TABLE_NAME", conn))
            {
                cmd.Parameters.AddWithValue("@type", tableType);
                var ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        #endregion
    }
}
