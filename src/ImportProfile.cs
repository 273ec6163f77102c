using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using CMS.SettingsProvider;
using CMS.SiteProvider;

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
        /// Stores each row of the source selection as an item of the target; source columns meet
        /// target fields by name. TotalImported counts the stored items, and an error stops the
        /// import.
        /// </summary>
        public void ImportData()
        {
            DataTable rows = GetSourceData();
            SiteInfo site = SiteInfoProvider.GetSiteInfo(TargetSiteName);
            int siteId = (site == null) ? 0 : site.SiteID;
            string className = (TargetObjectType == TargetTypeEnum.ResourceStrings) ? "cms.resourcestring" : TargetClassName;

            foreach (DataRow row in rows.Rows)
            {
                var values = new Dictionary<string, object>();
                foreach (DataColumn column in rows.Columns)
                {
                    values[column.ColumnName] = row[column];
                }

                if (TargetObjectType == TargetTypeEnum.ResourceStrings)
                {
                    // The detailed type of resource strings is the UI culture
                    values["StringCultureCode"] = TargetClassName;
                }
                else if ((TargetObjectType == TargetTypeEnum.Documents) && ImportAsProducts)
                {
                    values["SKUID"] = DataClassInfoProvider.InsertItem("ecommerce.sku", siteId, values);
                }

                DataClassInfoProvider.InsertItem(className, siteId, values);
                TotalImported++;
            }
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
        /// The rows selected in Step 4: the file's table, or the database's table or view with the
        /// where condition and order, or the query.
        /// </summary>
        private DataTable GetSourceData()
        {
            if (SourceType == SourceTypeEnum.XML)
            {
                DataTable table = ReadXML().Tables[TableName];
                if (table == null)
                {
                    throw new Exception("The table '" + TableName + "' is not in the source file.");
                }
                return table;
            }

            string query = Query;
            if (String.IsNullOrEmpty(query))
            {
                query = "SELECT * FROM `" + (String.IsNullOrEmpty(TableName) ? ViewName : TableName) + "`";
                if (!String.IsNullOrEmpty(Where))
                {
                    query += " WHERE " + Where;
                }
                if (!String.IsNullOrEmpty(OrderBy))
                {
                    query += " ORDER BY " + OrderBy;
                }
            }

            using (var adapter = new MySqlDataAdapter(query, SourceConnectionString))
            {
                var rows = new DataTable();
                adapter.Fill(rows);
                return rows;
            }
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
