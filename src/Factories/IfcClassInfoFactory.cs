/*
 * Returns class info for a class name, served from RequestCache when present, otherwise fetched
 * from bsDD once and cached; load failures surface as ApiRequestException.
 */
using RaldaDor.bsDDConnectAPI.Domain;
using RaldaDor.bsDDConnectAPI.Errors;
using RaldaDor.bsDDConnectAPI.Infrastructure;
using System;
using System.Threading.Tasks;

namespace RaldaDor.bsDDConnectAPI.Factories
{
    public static class IfcClassInfoFactory
    {
        /// <summary>
        /// The cache is keyed by class name alone, so a later call with another dictionary URI gets
        /// the entry first cached for that name. A fetched null response is still wrapped and
        /// cached.
        /// </summary>
        public static async Task<IfcClassInfo?> CreateAsync(string className, string dictionaryURI)
        {
            var info = RequestCache.GetClassInfo(className);
            if (info != null) { return info; }

            var response = await LoadFromBsDDAsync(className, dictionaryURI);
            info = new IfcClassInfo(className, response);
            RequestCache.Add(info);
            return info;
        }

        private static async Task<BsDDClass?> LoadFromBsDDAsync(string ifcClassName, string dictionaryURI)
        {
            try
            {
                var bsDDRequestor = new BsDataDictionary(dictionaryURI);
                return await bsDDRequestor.GetIfcClassInfoAsync(ifcClassName);
            }
            catch (Exception ex) { throw new ApiRequestException(ex); }
        }
    }
}
