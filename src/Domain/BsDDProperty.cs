/*
 * Holds one bsDD property record as plain settable fields with no behaviour, together with the two
 * small types it nests for related properties and for the classes that use the property. Nothing
 * is validated or defaulted here, so array and string members stay null until assigned and
 * value-type members keep their defaults.
 */
using System;

namespace RaldaDor.bsDDConnectAPI.Domain
{
    public class BsDDProperty
    {
        public string dictionaryUri { get; set; }
        public DateTime activationDateUtc { get; set; }
        public string code { get; set; }
        public string creatorLanguageCode { get; set; }
        public string[] countriesOfUse { get; set; }
        public string countryOfOrigin { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an absent deactivation date reads as DateTime.MinValue
        /// rather than null; the same holds for the other date fields.
        /// </summary>
        public DateTime deActivationDateUtc { get; set; }
        public string definition { get; set; }
        public string deprecationExplanation { get; set; }
        public string description { get; set; }
        public string documentReference { get; set; }
        public string name { get; set; }
        public string uri { get; set; }
        public string[] replacedObjectCodes { get; set; }
        public string[] replacingObjectCodes { get; set; }
        public DateTime revisionDateUtc { get; set; }
        public int revisionNumber { get; set; }
        public string status { get; set; }
        public string[] subdivisionsOfUse { get; set; }
        public string uid { get; set; }
        public DateTime versionDateUtc { get; set; }
        public int versionNumber { get; set; }
        public string visualRepresentationUri { get; set; }
        public string[] connectedPropertyCodes { get; set; }
        public string dataType { get; set; }
        public string dimension { get; set; }
        /// <summary>
        /// Seven integer exponents, one per SI base quantity, together describe the physical
        /// dimension; any exponent left unset reads 0.
        /// </summary>
        public int dimensionLength { get; set; }
        public int dimensionMass { get; set; }
        public int dimensionTime { get; set; }
        public int dimensionElectricCurrent { get; set; }
        public int dimensionThermodynamicTemperature { get; set; }
        public int dimensionAmountOfSubstance { get; set; }
        public int dimensionLuminousIntensity { get; set; }
        public string[] dynamicParameterPropertyCodes { get; set; }
        public string example { get; set; }
        public bool isDynamic { get; set; }
        /// <summary>
        /// Value bounds are ints, so an unset bound reads 0 and cannot be told apart from a real
        /// bound of zero.
        /// </summary>
        public int maxExclusive { get; set; }
        public int maxInclusive { get; set; }
        public string methodOfMeasurement { get; set; }
        public int minExclusive { get; set; }
        public int minInclusive { get; set; }
        public string pattern { get; set; }
        public string physicalQuantity { get; set; }
        public Allowedvalue[] allowedValues { get; set; }
        public string propertyValueKind { get; set; }
        public Propertyrelation[] propertyRelations { get; set; }
        public string textFormat { get; set; }
        public string[] units { get; set; }
        public string[] qudtCodes { get; set; }
        public Propertyclass[] propertyClasses { get; set; }
    }

    /// <summary>
    /// Links this property to another property by URI and name, with the kind of relation held as
    /// free text.
    /// </summary>
    public class Propertyrelation
    {
        public string uri { get; set; }
        public string relationType { get; set; }
        public string relatedPropertyUri { get; set; }
        public string relatedPropertyName { get; set; }
    }

    /// <summary>
    /// Names one class that uses the property and the property set the property sits in within that
    /// class.
    /// </summary>
    public class Propertyclass
    {
        public string uri { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string definition { get; set; }
        public string description { get; set; }
        public string propertySet { get; set; }
    }
}
