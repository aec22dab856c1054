/*
 * Pins the value rules that ValueInfoService applies per IFC type with two paired theories, one
 * listing values each type must accept and one listing values it must reject, including an unknown
 * type that rejects everything. Separate facts check the 255-character limit on identifiers and
 * the input kind that GetInfo reports, with null for an unknown type.
 */
using RaldaDor.bsDDConnectApplication.Services;
using Xunit;
using static RaldaDor.bsDDConnectAPI.Services.ValueInfo;

namespace RaldaDor.bsDDConnectAPI.Tests
{
    public class ValueInfoServiceTests
    {
        /// <summary>
        /// xUnit makes a new instance of the test class for each test, so each test gets its own
        /// service.
        /// </summary>
        private readonly ValueInfoService _service = new ValueInfoService();

        [Theory]
        [InlineData("IfcBoolean", "")]
        [InlineData("IfcLogical", "")]
        [InlineData("IfcText", "any text")]
        [InlineData("IfcLabel", "Wall-01")]
        [InlineData("IfcDate", "2024-02-29")]
        [InlineData("IfcTime", "13:45:30.5+01:00")]
        [InlineData("IfcDateTime", "2024-05-01T13:45:30.0000000Z")]
        [InlineData("IfcDateTime", "2024-05-01T13:45:30")]
        [InlineData("IfcTimeStamp", "1700000000")]
        [InlineData("IfcDuration", "P1Y2M3DT4H5M6.5S")]
        [InlineData("IfcInteger", "-42")]
        [InlineData("IfcReal", "-4.2")]
        [InlineData("IfcNonNegativeLengthMeasure", "0")]
        [InlineData("IfcNonNegativeLengthMeasure", "12")]
        [InlineData("IfcPositiveLengthMeasure", "2.5")]
        [InlineData("IfcNormalisedRatioMeasure", "0.5")]
        public void IsValidValue_AcceptsWhatTheTypesRuleAllows(string ifcType, string value)
        {
            Assert.True(_service.IsValidValue(ifcType, value));
        }

        [Theory]
        [InlineData("IfcText", "")]
        [InlineData("IfcLabel", "")]
        [InlineData("IfcDate", "2024-02-30")]
        [InlineData("IfcTime", "24:00:00")]
        [InlineData("IfcDateTime", "2024-05-01 13:45:30")]
        [InlineData("IfcTimeStamp", "17.5")]
        [InlineData("IfcDuration", "1Y2M")]
        [InlineData("IfcInteger", "4.2")]
        [InlineData("IfcReal", "4,2")]
        [InlineData("IfcNonNegativeLengthMeasure", "-1")]
        [InlineData("IfcPositiveLengthMeasure", "0")]
        [InlineData("IfcPositiveLengthMeasure", "0.0")]
        [InlineData("IfcNormalisedRatioMeasure", "1.5")]
        [InlineData("IfcUnknownMeasure", "1")]
        public void IsValidValue_RejectsWhatTheTypesRuleForbidsAndUnknownTypes(string ifcType, string value)
        {
            Assert.False(_service.IsValidValue(ifcType, value));
        }

        [Fact]
        public void IsValidValue_LimitsIdentifiersTo255CharactersButNotText()
        {
            // 255 characters pass for an identifier and 256 fail, while text of 256 characters
            // still passes.
            Assert.True(_service.IsValidValue("IfcIdentifier", new string('a', 255)));
            Assert.False(_service.IsValidValue("IfcIdentifier", new string('a', 256)));
            Assert.True(_service.IsValidValue("IfcText", new string('a', 256)));
        }

        [Fact]
        public void GetInfo_GivesTheInputKindOfAKnownTypeAndNullForAnUnknownOne()
        {
            Assert.Equal(e_input_type.e_boolean, _service.GetInfo("IfcBoolean").InputType);
            Assert.Equal(e_input_type.e_logical, _service.GetInfo("IfcLogical").InputType);
            // IfcReal gets the generic input kind; of the types checked, only boolean and logical
            // get their own kinds.
            Assert.Equal(e_input_type.e_generic, _service.GetInfo("IfcReal").InputType);
            Assert.Null(_service.GetInfo("IfcUnknownMeasure"));
        }
    }
}
