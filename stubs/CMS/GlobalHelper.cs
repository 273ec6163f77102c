// Stand-in for the CMS API (namespace CMS.GlobalHelper): only the members that the import toolkit calls.
using System;
using System.Data;

using CMS.SettingsProvider;

namespace CMS.GlobalHelper
{
    public static class DataHelper
    {
        /// <summary>
        /// True when the data set has no table or its first table has no row.
        /// </summary>
        public static bool DataSourceIsEmpty(DataSet ds)
        {
            return (ds == null) || (ds.Tables.Count == 0) || (ds.Tables[0].Rows.Count == 0);
        }
    }


    public static class ValidationHelper
    {
        /// <summary>
        /// The value as text, or the default value for null and DBNull.
        /// </summary>
        public static string GetString(object value, string defaultValue)
        {
            return (value == null || value == DBNull.Value) ? defaultValue : value.ToString();
        }
    }


    public static class ResHelper
    {
        /// <summary>
        /// The en-us text of the resource string, or the key itself when there is none.
        /// </summary>
        public static string GetString(string key)
        {
            DataSet ds = ConnectionHelper.ExecuteQuery("SELECT StringText FROM CMS_ResourceString WHERE StringKey = @key AND StringCultureCode = 'en-us'", "@key", key);
            return DataHelper.DataSourceIsEmpty(ds) ? key : ValidationHelper.GetString(ds.Tables[0].Rows[0][0], key);
        }
    }
}
