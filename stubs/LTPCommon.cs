// Stand-in for the LTP.Common helper library, which no package registry here serves: the two
// helpers BLL.Businessmen calls, over the ASP.NET cache and web.config's appSettings.
using System;
using System.Configuration;
using System.Web;
using System.Web.Caching;

namespace LTP.Common
{
    public class DataCache
    {
        public static object GetCache(string CacheKey)
        {
            return HttpRuntime.Cache[CacheKey];
        }

        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            HttpRuntime.Cache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }
    }

    public class ConfigHelper
    {
        /// <summary>
        /// The appSettings value as an int; 0 when it is missing or not a number.
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int result;
            int.TryParse(ConfigurationManager.AppSettings[key], out result);
            return result;
        }
    }
}
