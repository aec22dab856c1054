/*
 * Wraps one BsDDClass found under a requested name and answers queries about it, treating a null
 * class or a null property list as empty. Property sets and quantity sets are told apart by a
 * case-insensitive Pset_ or Qto_ prefix on each Classproperty's propertySet. Properties are listed
 * per set by exact set name, and GetPropertyInfo wraps the first property with a matching name in
 * an IfcPropertyInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaDor.bsDDConnectAPI.Domain
{
    public class IfcClassInfo
    {
        private BsDDClass _bsDDClass;

        /// <summary>
        /// Returned as given even when the class is null, unlike GetName, which then yields an
        /// empty string.
        /// </summary>
        private readonly string _requestedName;

        private const string k_pset_start = "Pset_";
        private const string k_qto_start = "Qto_";



        public IfcClassInfo(string requestedName, BsDDClass bsDDClass)
        {
            _requestedName = requestedName;
            _bsDDClass = bsDDClass;
        }

        public string GetRequestedName()
        {
            return _requestedName;
        }

        public string GetName()
        {
            return _bsDDClass?.name ?? string.Empty;
        }

        public string GetCode()
        {
            return _bsDDClass?.code ?? string.Empty;
        }

        public string GetUri()
        {
            return _bsDDClass?.uri ?? string.Empty;
        }

        // If the BsDDClass is null, the list is empty
        public List<string> GetPropertySets()
        {
            if (_bsDDClass == null || _bsDDClass.classProperties == null)
            {
                return new List<string>();
            }

            return _bsDDClass.classProperties
                                .Where(e => e.propertySet.StartsWith(k_pset_start, true, null))
                                .Select(e => e.propertySet).Distinct()
                                .OrderBy(e => e).ToList();
        }

        // If the BsDDClass is null, the list is empty
        public List<string> GetQuantitySets()
        {
            if (_bsDDClass == null || _bsDDClass.classProperties == null)
            {
                return new List<string>();
            }


            // Unlike GetPropertySets, the result keeps first-seen order instead of being sorted.
            return _bsDDClass.classProperties
                                .Where(e => e.propertySet.StartsWith(k_qto_start, true, null))
                                .Select(e => e.propertySet).Distinct().ToList();
        }

        // If the BsDDClass is null, the list is empty
        public List<string> GetAllSets()
        {
            if (_bsDDClass == null || _bsDDClass.classProperties == null)
            {
                return new List<string>();
            }

            // Takes every set name regardless of prefix, so sets matching neither Pset_ nor Qto_
            // appear only here.
            return _bsDDClass.classProperties.Select(e => e.propertySet).Distinct().OrderBy(e => e).ToList();
        }

        public List<string> GetProperties(string propertySetName)
        {
            if (_bsDDClass == null || _bsDDClass.classProperties == null)
            {
                return new List<string>();
            }


            return _bsDDClass.classProperties
                                .Where(e => e.propertySet == propertySetName)
                                .Select(e => e.name).ToList();
        }

        public IfcPropertyInfo GetPropertyInfo(string propertyName)
        {
            if (_bsDDClass != null && _bsDDClass.classProperties != null)
            {
                Classproperty theMatch = _bsDDClass.classProperties
                                    .Where(e => e.name == propertyName)
                                    .FirstOrDefault();
                if (theMatch != null)
                {
                    return new IfcPropertyInfo(theMatch);
                }
            }
            return null;
        }

    }


}
