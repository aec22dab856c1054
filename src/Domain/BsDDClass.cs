/*
 * Describes a class record from the bsDD Class API, which HttpService fills by Newtonsoft JSON
 * deserialization; BsDDClass is the top-level record and Parentclassreference points to its
 * parent. The types hold no logic. Any key the response omits leaves its property at the default,
 * so arrays and references are null, not empty.
 */
using System;

namespace RaldaDor.bsDDConnectAPI.Domain
{
    /// <summary>
    /// Parent class identified by URI, name and code; null on BsDDClass when the response carries
    /// no parent.
    /// </summary>
    public class Parentclassreference
    {
        public string uri { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }

    public class BsDDClass
    {
        public string dictionaryUri { get; set; }
        /// <summary>
        /// A date the response omits stays default(DateTime), i.e. DateTime.MinValue, so test for
        /// that before treating the value as real.
        /// </summary>
        public DateTime activationDateUtc { get; set; }
        public string code { get; set; }
        public string creatorLanguageCode { get; set; }
        public string[] countriesOfUse { get; set; }
        public string countryOfOrigin { get; set; }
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
        public string classType { get; set; }
        public string referenceCode { get; set; }
        public string[] synonyms { get; set; }
        public string[] relatedIfcEntityNames { get; set; }
        public Parentclassreference parentClassReference { get; set; }
        public Classproperty[] classProperties { get; set; }
        public Classrelation[] classRelations { get; set; }
        public Childclassreference[] childClassReferences { get; set; }
    }
}
