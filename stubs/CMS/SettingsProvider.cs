// Stand-in for the CMS API (namespace CMS.SettingsProvider): only the members that the import toolkit calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using CMS.GlobalHelper;

using MySqlConnector;

namespace CMS.SettingsProvider
{
    public static class SettingsKeyProvider
    {
        /// <summary>
        /// Folder of the web project whose web.config names the database.
        /// </summary>
        public static string WebApplicationPhysicalPath { get; set; }
    }


    /// <summary>
    /// Runs queries on the database named by CMSConnectionString in the web.config of the web project.
    /// </summary>
    internal static class ConnectionHelper
    {
        public static MySqlConnection Open()
        {
            string webConfig = Path.Combine(SettingsKeyProvider.WebApplicationPhysicalPath ?? "", "web.config");
            XElement add = XDocument.Load(webConfig).Descendants("connectionStrings").Elements("add")
                .FirstOrDefault(e => (string)e.Attribute("name") == "CMSConnectionString");
            if (add == null)
            {
                throw new InvalidOperationException("The connection string CMSConnectionString is not in " + webConfig + ".");
            }

            var conn = new MySqlConnection((string)add.Attribute("connectionString"));
            conn.Open();
            return conn;
        }


        /// <summary>
        /// Runs the query with the parameters given as name, value pairs.
        /// </summary>
        public static DataSet ExecuteQuery(string query, params object[] parameters)
        {
            using (MySqlConnection conn = Open())
            using (var cmd = new MySqlCommand(query, conn))
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }

                var ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }


        /// <summary>
        /// SELECT with the given columns, where condition, order and top N (0 for all).
        /// </summary>
        public static DataSet Select(string table, string columns, string where, string orderBy, int topN, params object[] parameters)
        {
            string query = "SELECT " + (string.IsNullOrEmpty(columns) ? "*" : columns) + " FROM " + table;
            if (!string.IsNullOrEmpty(where))
            {
                query += " WHERE " + where;
            }
            if (!string.IsNullOrEmpty(orderBy))
            {
                query += " ORDER BY " + orderBy;
            }
            if (topN > 0)
            {
                query += " LIMIT " + topN;
            }
            return ExecuteQuery(query, parameters);
        }
    }


    public static class DataClassInfoProvider
    {
        public static DataSet GetClasses(string columns, string where, string orderBy, int topN)
        {
            return ConnectionHelper.Select("CMS_Class", columns, where, orderBy, topN);
        }


        public static DataSet GetCustomTableClasses()
        {
            return ConnectionHelper.Select("CMS_Class", null, "ClassIsCustomTable = 1", "ClassDisplayName", 0);
        }


        public static DataSet GetCustomTableClasses(int siteId)
        {
            return ConnectionHelper.Select("CMS_Class", null, "ClassIsCustomTable = 1 AND ClassID IN (SELECT ClassID FROM CMS_ClassSite WHERE SiteID = @siteId)", "ClassDisplayName", 0, "@siteId", siteId);
        }

        /// <summary>
        /// Stores one item in the table of the class: each value whose name is a column there (the
        /// identity column is given by the database), and the site ID where the table has a SiteID
        /// column. Returns the new item's ID.
        /// </summary>
        public static int InsertItem(string className, int siteId, IDictionary<string, object> values)
        {
            DataSet ds = ConnectionHelper.Select("CMS_Class", "ClassTableName", "ClassName = @className", null, 0, "@className", className);
            if (DataHelper.DataSourceIsEmpty(ds))
            {
                throw new InvalidOperationException("Class '" + className + "' not found.");
            }
            string table = (string)ds.Tables[0].Rows[0][0];

            var itemValues = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
            itemValues["SiteID"] = siteId;

            using (MySqlConnection conn = ConnectionHelper.Open())
            using (var cmd = new MySqlCommand("", conn))
            {
                var columns = new List<string>();
                DataSet tableColumns = ConnectionHelper.ExecuteQuery("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @table AND EXTRA NOT LIKE '%auto_increment%'", "@table", table);
                foreach (DataRow dr in tableColumns.Tables[0].Rows)
                {
                    string column = (string)dr[0];
                    if (itemValues.ContainsKey(column))
                    {
                        cmd.Parameters.AddWithValue("@p" + columns.Count, itemValues[column]);
                        columns.Add(column);
                    }
                }

                cmd.CommandText = "INSERT INTO `" + table + "` (" + string.Join(", ", columns.Select(c => "`" + c + "`"))
                    + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                cmd.ExecuteNonQuery();
                return (int)cmd.LastInsertedId;
            }
        }
    }
}

