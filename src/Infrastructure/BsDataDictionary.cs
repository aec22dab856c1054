/*
 * Builds bsDD API request URLs and runs each one through a new HttpService, deserializing the
 * reply into BsDDClass or BsDDProperty. The base address comes from ApiUrl on every request, so it
 * always ends without a slash before the leading-slash paths are appended.
 */
using RaldaDor.bsDDConnectAPI.Domain;
using RaldaDor.bsDDConnectAPI.Services;
using System;
using System.Threading.Tasks;

namespace RaldaDor.bsDDConnectAPI.Infrastructure
{
    internal class BsDataDictionary
    {
        private const string k_url_api_env = "BSDD_API_URL";
        private const string k_url_api_default = @"https://api.bsdd.buildingsmart.org";
        /// <summary>
        /// With dictionary path buildingsmart/ifc/4.3 and class IfcWall, the class URI ends in
        /// /buildingsmart/ifc/4.3/class/IfcWall; class properties are always included and the
        /// language is fixed to it-IT.
        /// </summary>
        private const string k_url_ifc_class_info = @"/api/Class/v1?uri=https://identifier.buildingsmart.org/uri/{0}/class/{1}&includeClassProperties=true&languageCode=it-IT";
        private const string k_url_ifc_class_info_default = "buildingsmart/ifc/4.3";
        private const string k_url_ifc_property_info = @"/api/Property/v4?uri=%20{0}";

        private string _dictionaryURI;

        public BsDataDictionary(string dictionaryUri)
        {
            // A null, empty or whitespace-only dictionary path falls back to
            // k_url_ifc_class_info_default.
            _dictionaryURI = string.IsNullOrWhiteSpace(dictionaryUri) ? k_url_ifc_class_info_default : dictionaryUri;
        }

        // The environment variable BSDD_API_URL, when set, replaces the bsDD web API's address
        private static string ApiUrl => Environment.GetEnvironmentVariable(k_url_api_env)?.TrimEnd('/') is string url && url != string.Empty ? url : k_url_api_default;

        public async Task<BsDDClass> GetIfcClassInfoAsync(string className)
        {
            var httpService = new HttpService();
            return await httpService.GetRequestAsync<BsDDClass>(ApiUrl + string.Format(k_url_ifc_class_info, _dictionaryURI, className));
        }

        public async Task<BsDDProperty> GetIfcPropertyInfoAsync(string propertyUri)
        {
            var httpService = new HttpService();
            // The property URI is inserted into the query as given; the stored dictionary path is
            // not used here.
            return await httpService.GetRequestAsync<BsDDProperty>(ApiUrl + string.Format(k_url_ifc_property_info, propertyUri));
        }
    }
}
