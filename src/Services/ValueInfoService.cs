/*
 * Maps IFC value type names to a ValueInfo holding a string validator and an input kind, then
 * checks user-entered strings against that map. The constructor fills the table once. IsValidValue
 * and GetInfo look up by exact, case-sensitive type name, so unknown types yield false or null.
 * Numbers are checked by regex rather than by parsing, so only '.' is accepted as a decimal
 * separator and exponents such as 1e3 are rejected.
 */
using RaldaDor.bsDDConnectAPI.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using static RaldaDor.bsDDConnectAPI.Services.ValueInfo;

namespace RaldaDor.bsDDConnectApplication.Services
{
    public class ValueInfoService
    {
        private const string k_ifc_bool = "IfcBoolean";
        private const string k_ifc_logical = "IfcLogical";
        private const string k_ifc_text = "IfcText";
        private const string k_ifc_identifier = "IfcIdentifier";
        private const string k_ifc_label = "IfcLabel";
        private const string k_ifc_URIReference = "IfcURIReference";
        private const string k_ifc_date = "IfcDate";
        private const string k_ifc_time = "IfcTime";
        private const string k_ifc_dateTime = "IfcDateTime";
        private const string k_ifc_timeStamp = "IfcTimeStamp";
        private const string k_ifc_duration = "IfcDuration";
        private const string k_ifc_integer = "IfcInteger";
        private const string k_ifc_real = "IfcReal";
        private const string k_ifc_lengthMeasure = "IfcLengthMeasure";
        private const string k_ifc_nonNegativeLengthMeasure = "IfcNonNegativeLengthMeasure";
        private const string k_ifc_positiveLengthMeasure = "IfcPositiveLengthMeasure";
        private const string k_ifc_ratioMeasure = "IfcRatioMeasure";
        private const string k_ifc_positiveRatioMeasure = "IfcPositiveRatioMeasure";
        private const string k_ifc_normalisedRatioMeasure = "IfcNormalisedRatioMeasure";
        private const string k_ifc_planeAngleMeasure = "IfcPlaneAngleMeasure";
        private const string k_ifc_thermalTransmittanceMeasure = "IfcThermalTransmittanceMeasure";
        private const string k_ifc_countMeasure = "IfcCountMeasure";
        private const string k_ifc_numericMeasure = "IfcNumericMeasure";
        private const string k_ifc_areaMeasure = "IfcAreaMeasure";
        private const string k_ifc_thermodynamicTemperatureMeasure = "IfcThermodynamicTemperatureMeasure";
        private const string k_ifc_timeMeasure = "IfcTimeMeasure";
        private const string k_ifc_volumeMeasure = "IfcVolumeMeasure";
        private const string k_ifc_pressureMeasure = "IfcPressureMeasure";
        private const string k_ifc_massMeasure = "IfcMassMeasure";
        private const string k_ifc_rotational_frequency_measure = "IfcRotationalFrequencyMeasure";

        /// <summary>
        /// Keyed by IFC type name with the default ordinal comparer; Dictionary.Add throws on a
        /// duplicate key, so each type may be listed only once.
        /// </summary>
        private Dictionary<string, ValueInfo> _valueUIInfo = new Dictionary<string, ValueInfo>();

        public ValueInfoService() => LoadValueUIInfo();

        private void LoadValueUIInfo()
        {
            // Only IfcBoolean and IfcLogical get a non-generic input kind, and their validator
            // accepts any string, including null.
            _valueUIInfo.Add(k_ifc_bool, new ValueInfo(k_ifc_bool, IsValidDummy, e_input_type.e_boolean));
            _valueUIInfo.Add(k_ifc_logical, new ValueInfo(k_ifc_logical, IsValidDummy, e_input_type.e_logical));
            _valueUIInfo.Add(k_ifc_text, new ValueInfo(k_ifc_text, IsValidText, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_identifier, new ValueInfo(k_ifc_identifier, IsValidText255, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_label, new ValueInfo(k_ifc_label, IsValidText255, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_URIReference, new ValueInfo(k_ifc_URIReference, IsValidText, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_date, new ValueInfo(k_ifc_date, IsValidDate, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_time, new ValueInfo(k_ifc_time, IsValidTime, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_dateTime, new ValueInfo(k_ifc_dateTime, IsValidDateTime, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_timeStamp, new ValueInfo(k_ifc_timeStamp, IsValidTimeStamp, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_duration, new ValueInfo(k_ifc_duration, IsValidDuration, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_integer, new ValueInfo(k_ifc_integer, IsValidInteger, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_real, new ValueInfo(k_ifc_real, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_lengthMeasure, new ValueInfo(k_ifc_lengthMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_nonNegativeLengthMeasure, new ValueInfo(k_ifc_nonNegativeLengthMeasure, IsValidNonNegativeDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_positiveLengthMeasure, new ValueInfo(k_ifc_positiveLengthMeasure, IsValidPositiveDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_ratioMeasure, new ValueInfo(k_ifc_ratioMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_positiveRatioMeasure, new ValueInfo(k_ifc_positiveRatioMeasure, IsValidPositiveDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_normalisedRatioMeasure, new ValueInfo(k_ifc_normalisedRatioMeasure, IsValidNormalizeDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_planeAngleMeasure, new ValueInfo(k_ifc_planeAngleMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_thermalTransmittanceMeasure, new ValueInfo(k_ifc_thermalTransmittanceMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_countMeasure, new ValueInfo(k_ifc_countMeasure, IsValidInteger, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_numericMeasure, new ValueInfo(k_ifc_numericMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_areaMeasure, new ValueInfo(k_ifc_areaMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_thermodynamicTemperatureMeasure, new ValueInfo(k_ifc_thermodynamicTemperatureMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_timeMeasure, new ValueInfo(k_ifc_timeMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_volumeMeasure, new ValueInfo(k_ifc_volumeMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_pressureMeasure, new ValueInfo(k_ifc_pressureMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_massMeasure, new ValueInfo(k_ifc_massMeasure, IsValidDouble, e_input_type.e_generic));
            _valueUIInfo.Add(k_ifc_rotational_frequency_measure, new ValueInfo(k_ifc_rotational_frequency_measure, IsValidDouble, e_input_type.e_generic));
        }

        // ################
        // VALIDATION
        // ################

        private bool IsValidDummy(string value) => true;
        /// <summary>
        /// IfcText and IfcURIReference only need a non-empty string; no URI syntax is checked.
        /// </summary>
        private bool IsValidText(string value) => !string.IsNullOrEmpty(value);
        /// <summary>
        /// Length counts UTF-16 chars, so 255 is the limit for IfcIdentifier and IfcLabel.
        /// </summary>
        private bool IsValidText255(string value) => !string.IsNullOrEmpty(value)
                                                     && value.Length <= 255;

        /// <summary>
        /// Exact yyyy-MM-dd in the invariant culture; a day that does not exist in that month
        /// fails, as does any trailing time part.
        /// </summary>
        private bool IsValidDate(string value) => !string.IsNullOrEmpty(value)
                                                  && DateTime.TryParseExact(value, "yyyy-MM-dd",
                                                      CultureInfo.InvariantCulture,
                                                      DateTimeStyles.None,
                                                      out _);

        /// <summary>
        /// Hours 00–23, minutes and seconds 00–59, an optional fraction of any length and an
        /// optional ±hh:mm offset; e.g. 14:05:09.5+01:00 passes, while 24:00:00 and a trailing Z
        /// fail.
        /// </summary>
        private bool IsValidTime(string value) => IsValid(value, @"^(([0-1][0-9]|2[0-3]):[0-5][0-9]:[0-5][0-9](\.\d{1,})?([\+-]([0-1][0-9]|2[0-3]):[0-5][0-9])?$)");

        /// <summary>
        /// The F digits make a fraction of up to seven digits optional, and K accepts Z, a numeric
        /// offset or nothing.
        /// </summary>
        private bool IsValidDateTime(string value) => !string.IsNullOrEmpty(value)
            && DateTime.TryParseExact(value, "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);

        /// <summary>
        /// Timestamps use the integer rule: a signed whole number without leading zeros.
        /// </summary>
        private bool IsValidTimeStamp(string value) => IsValidInteger(value);

        /// <summary>
        /// ISO 8601-style duration: optional minus, P, then years, months, one days-or-weeks group,
        /// and a T part with hours, minutes and decimal seconds. The lookahead needs a digit or T
        /// plus a digit after P, so P1Y2M10DT2H30M and -PT1.5S pass while P and PT fail.
        /// </summary>
        private bool IsValidDuration(string value) => IsValid(value, @"^(-?)P(?=\d|T\d)(?:(\d+)Y)?(?:(\d+)M)?(?:(\d+)([DW]))?(?:T(?:(\d+)H)?(?:(\d+)M)?(?:(\d+(?:\.\d+)?)S)?)?$");
        /// <summary>
        /// The lookahead rejects all-zero forms such as 0, 00, 0.0 and .0. The remaining shapes
        /// accept .5, 3. and 12 but no sign, and whole numbers may not have leading zeros, so 007
        /// fails while 007.5 passes.
        /// </summary>
        private bool IsValidPositiveDouble(string value) => IsValid(value, @"^(?!0*\.?0*$)((\d*\.\d+)|(\d+\.\d*)|(?:[1-9]\d*)?$)$");
        /// <summary>
        /// Same shapes with no sign, plus a lone 0, so 0 and 0.0 pass and -1 fails.
        /// </summary>
        private bool IsValidNonNegativeDouble(string value) => IsValid(value, @"^((\d*\.\d+)|(\d+\.\d*)|(?:[1-9]\d*|0)?$)$");
        /// <summary>
        /// Optional leading minus on the same shapes: -0.5, -.5 and 3. pass; 1e5 and 1,5 fail.
        /// </summary>
        private bool IsValidDouble(string value) => IsValid(value, @"^-?((\d*\.\d+)|(\d+\.\d*)|(?:[1-9]\d*|0)?$)$");
        /// <summary>
        /// No range limit: any number of digits passes, so a value may exceed int or long.
        /// </summary>
        private bool IsValidInteger(string value) => IsValid(value, @"^-?(?:[1-9]\d*|0)?$");
        /// <summary>
        /// Closed range 0 to 1, written with a leading digit: 0, 0.25, 1 and 1.000 pass; .5, 0. and
        /// 1.5 fail.
        /// </summary>
        private bool IsValidNormalizeDouble(string value) => IsValid(value, @"^(0(\.[0-9]+)?|1(\.0+)?)$");

        /// <summary>
        /// Builds a new Regex on every call. The empty check comes first in the &amp;&amp;, so
        /// IsMatch never receives null, which would throw ArgumentNullException.
        /// </summary>
        private bool IsValid(string value, string pattern)
        {
            var regex = new Regex(pattern);
            return !string.IsNullOrEmpty(value) && regex.IsMatch(value);
        }

        /// <summary>
        /// An unregistered type name returns false rather than throwing; a registered one defers to
        /// its validator.
        /// </summary>
        public bool IsValidValue(string IfcPropertyType, string value) =>
            _valueUIInfo.TryGetValue(IfcPropertyType, out ValueInfo info) &&
            info.Validator(value);

        public ValueInfo? GetInfo(string IfcPropertyType)
        {
            if (_valueUIInfo.TryGetValue(IfcPropertyType, out ValueInfo info))
            {
                return info;
            }
            return null;
        }
    }
}
