/*
 * Returns property info for a property URI, served from RequestCache when present, otherwise
 * fetched from bsDD once and cached.
 */
using RaldaDor.bsDDConnectAPI.Domain;
using RaldaDor.bsDDConnectAPI.Errors;
using RaldaDor.bsDDConnectAPI.Infrastructure;
using System;
using System.Threading.Tasks;

namespace RaldaDor.bsDDConnectAPI.Factories
{
    public static class IfcPropertyInfoExFactory
    {
        /// <summary>
        /// Keyed by propertyUri only, and dictionaryUri never reaches the property query URL, so it
        /// has no effect on the result.
        /// </summary>
        public static async Task<IfcPropertyInfoEx?> CreateAsync(string propertyUri, string dictionaryUri)
        {
            var info = RequestCache.GetPropertyInfo(propertyUri);
            if (info != null) { return info; }

            var response = await LoadFromBsDDAsync(propertyUri, dictionaryUri);
            info = new IfcPropertyInfoEx(propertyUri, response);
            RequestCache.Add(info);
            return info;
        }

        /// <summary>
        /// Any HTTP or JSON failure surfaces as ApiRequestException, with the original kept as the
        /// inner exception; nothing is cached then.
        /// </summary>
        private static async Task<BsDDProperty?> LoadFromBsDDAsync(string propertyUri, string dictionaryUri)
        {
            try
            {
                var bsDDRequestor = new BsDataDictionary(dictionaryUri);
                return await bsDDRequestor.GetIfcPropertyInfoAsync(propertyUri);
            }
            catch (Exception ex) { throw new ApiRequestException(ex); }
        }
    }
}
