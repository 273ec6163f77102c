// Stand-in for the CMS API (namespace CMS.SiteProvider): only the members that the import toolkit calls.
using System.Data;

using CMS.GlobalHelper;
using CMS.SettingsProvider;

namespace CMS.SiteProvider
{
    public class SiteInfo
    {
        public int SiteID { get; set; }
    }


    public static class SiteInfoProvider
    {
        public static DataSet GetSites(string where, string orderBy, string columns)
        {
            return ConnectionHelper.Select("CMS_Site", columns, where, orderBy, 0);
        }


        /// <summary>
        /// The site of the given code name, or null when there is none.
        /// </summary>
        public static SiteInfo GetSiteInfo(string siteName)
        {
            DataSet ds = ConnectionHelper.Select("CMS_Site", "SiteID", "SiteName = @siteName", null, 0, "@siteName", siteName);
            return DataHelper.DataSourceIsEmpty(ds) ? null : new SiteInfo { SiteID = (int)ds.Tables[0].Rows[0][0] };
        }
    }


    public static class UICultureInfoProvider
    {
        public static DataSet GetAllUICultures()
        {
            return ConnectionHelper.Select("CMS_UICulture", null, null, "UICultureName", 0);
        }
    }
}
