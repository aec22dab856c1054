/*
 * Pairs the property URI a caller asked for with the bsDD property record loaded for it;
 * RequestCache finds entries by that requested URI, and the record may be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaDor.bsDDConnectAPI.Domain
{
    public class IfcPropertyInfoEx
    {
        #region Attributes

        private BsDDProperty? _bsDDProperty;
        /// <summary>
        /// Fixed at construction and used as the cache key; _propertyUri starts with the same
        /// value.
        /// </summary>
        private readonly string _requestedUri;
        private string _propertyUri;

        #endregion

        #region Contructors

        public IfcPropertyInfoEx(string propertyUri, BsDDProperty bsDDProperty)
        {
            _requestedUri = propertyUri;
            _propertyUri = propertyUri;
            _bsDDProperty = bsDDProperty;
        }

        public string GetRequestedUri() => _requestedUri;
        public string GetPropertyUri() => _propertyUri;
        /// <summary>
        /// Each getter falls back to an empty string when the record or its field is null, and
        /// GetAvailableValues falls back to an empty list.
        /// </summary>
        public string GetName() => _bsDDProperty?.name ?? String.Empty;
        public string GetDefinition() => _bsDDProperty?.definition ?? String.Empty;
        public string GetDescription() => _bsDDProperty?.description ?? String.Empty;

        public List<IfcAllowedValue> GetAvailableValues()
        {
            if (_bsDDProperty == null || _bsDDProperty.allowedValues == null)
                return new List<IfcAllowedValue>();
            return _bsDDProperty.allowedValues.Select(e => new IfcAllowedValue(e.code, e.description)).ToList();
        }

        #endregion
    }
}
