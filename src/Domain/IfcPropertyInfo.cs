/*
 * Wraps one property entry of a bsDD class response, exposing its fields as strings and its
 * allowed values as IfcAllowedValue objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaDor.bsDDConnectAPI.Domain
{
    public class IfcPropertyInfo
    {
        #region Attributes

        private Classproperty? _classproperty;

        #endregion

        #region Contructors

        public IfcPropertyInfo(Classproperty classproperty)
        {
            _classproperty = classproperty;
        }

        /// <summary>
        /// Both URI getters read the same propertyUri; each string getter returns an empty string,
        /// not null, when the wrapped entry or its field is null.
        /// </summary>
        public string GetRequestedUri() => _classproperty?.propertyUri ?? String.Empty;
        public string GetPropertyUri() => _classproperty?.propertyUri ?? String.Empty;
        public string GetDataType() => _classproperty?.dataType ?? String.Empty;
        public string GetName() => _classproperty?.name ?? String.Empty;
        public string GetPropertyValueKind() => _classproperty?.propertyValueKind ?? String.Empty;
        public string GetDescription() => _classproperty?.description ?? String.Empty;

        /// <summary>
        /// Builds a fresh list on each call; empty when there is no entry or no allowedValues.
        /// </summary>
        public List<IfcAllowedValue> GetAvailableValues() 
        {
            if (_classproperty == null || _classproperty.allowedValues == null)
                return new List<IfcAllowedValue>();
            return _classproperty.allowedValues.Select(e => new IfcAllowedValue(e.code, e.description)).ToList();
        }

        #endregion
    }
}
