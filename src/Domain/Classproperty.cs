/*
 * Holds the data a bsDD class carries about one of its properties, plus small records for allowed
 * values, class-to-class relations and child-class references. All members are plain get/set
 * fields with no logic. IfcClassInfo reads name and propertySet from Classproperty to group a
 * class's properties into sets.
 */
namespace RaldaDor.bsDDConnectAPI.Domain
{
    public class Classproperty
    {
        public string name { get; set; }
        public string uri { get; set; }
        public string description { get; set; }
        public string dataType { get; set; }
        public string dimension { get; set; }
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
        /// Unlike the fields of BsDDProperty, these flags describe the property's use within one
        /// class; a false here can also mean the field was never set.
        /// </summary>
        public bool isRequired { get; set; }
        public bool isWritable { get; set; }
        public int maxExclusive { get; set; }
        public int maxInclusive { get; set; }
        public int minExclusive { get; set; }
        public int minInclusive { get; set; }
        public string pattern { get; set; }
        public string physicalQuantity { get; set; }
        public Allowedvalue[] allowedValues { get; set; }
        public string predefinedValue { get; set; }
        public string propertyCode { get; set; }
        public string propertyDictionaryName { get; set; }
        public string propertyUri { get; set; }
        /// <summary>
        /// IfcClassInfo groups properties by this string and splits sets by a Pset_ or Qto_ prefix
        /// on it.
        /// </summary>
        public string propertySet { get; set; }
        public string propertyStatus { get; set; }
        public string propertyValueKind { get; set; }
        public string symbol { get; set; }
        public string[] units { get; set; }
        public string[] qudtCodes { get; set; }
    }

    public class Allowedvalue
    {
        public string uri { get; set; }
        public string code { get; set; }
        public string value { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Integer ordering key for an allowed value within its list, reading 0 when unset.
        /// </summary>
        public int sortNumber { get; set; }
    }

    public class Classrelation
    {
        public string uri { get; set; }
        public string relationType { get; set; }
        public string relatedClassUri { get; set; }
        public string relatedClassName { get; set; }
        public int fraction { get; set; }
    }

    /// <summary>
    /// Minimal reference to a child class that holds only its URI, name and code.
    /// </summary>
    public class Childclassreference
    {
        public string uri { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }


}
