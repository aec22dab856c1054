/*
 * Keeps two process-wide, newest-first lists of fetched class and property info so the factories
 * can skip repeat bsDD requests. Add trims and then inserts at the front, and lookups return the
 * first, i.e. most recently added, match on the requested name or URI.
 */
using RaldaDor.bsDDConnectAPI.Domain;
using RaldaDor.bsDDConnectAPI.Services;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace RaldaDor.bsDDConnectAPI.Infrastructure
{
    /// <summary>
    /// Struttura per mantenere una cache delle richieste effettuate.
    /// Non essendo i dizionari volatili questo stratagemma funziona
    /// </summary>
    public static class RequestCache
    {
        /// <summary>
        /// Trimming runs before insertion and only above this count, so a list grows to 101; the
        /// next Add drops the 10 oldest tail entries to reach 91, then inserts, giving 92.
        /// </summary>
        private const int k_max_cache_count = 100;
        private static List<IfcClassInfo> _cacheCls = new List<IfcClassInfo>();
        private static List<IfcPropertyInfoEx> _cacheProp = new List<IfcPropertyInfoEx>();

        private static void CheckCacheCls()
        {
            if (_cacheCls.Count > k_max_cache_count)
            {
                _cacheCls.RemoveRange(_cacheCls.Count - 10, 10);
            }
        }

        private static void CheckCacheProp()
        {
            if (_cacheProp.Count > k_max_cache_count)
            {
                _cacheProp.RemoveRange(_cacheProp.Count - 10, 10);
            }
        }

        public static void Add(IfcClassInfo classInfo)
        {
            CheckCacheCls();
            _cacheCls.Insert(0, classInfo);
        }

        public static void Add(IfcPropertyInfoEx propertyInfo)
        {
            CheckCacheProp();
            _cacheProp.Insert(0, propertyInfo);
        }

        public static IfcClassInfo? GetClassInfo(string className)
        {
            // A hit does not move the entry forward, so eviction follows insertion order, not use.
            return _cacheCls.Where(e => e.GetRequestedName() == className).FirstOrDefault();
        }

        public static IfcPropertyInfoEx? GetPropertyInfo(string propertyUri)
        {
            return _cacheProp.Where(e => e.GetRequestedUri() == propertyUri).FirstOrDefault();
        }
    }
}
