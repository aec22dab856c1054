using RaldaDor.bsDDConnectAPI.Domain;
using RaldaDor.bsDDConnectAPI.Errors;
using RaldaDor.bsDDConnectAPI.Factories;
using RaldaDor.bsDDConnectAPI.Infrastructure;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace RaldaDor.bsDDConnectAPI.Tests
{
    public class LookUpTests : IClassFixture<BsddApiFixture>
    {
        private const string k_ifc_43 = "https://identifier.buildingsmart.org/uri/buildingsmart/ifc/4.3";

        [Fact]
        public async Task ClassLookUp_ReadsTheClassItsSetsAndProperties()
        {
            // The class is looked up by its name, yet the URI read back is the full class URI
            // under k_ifc_43.
            var wall = await IfcClassInfoFactory.CreateAsync("IfcWall", "");

            Assert.Equal("IfcWall", wall.GetName());
            Assert.Equal("IfcWall", wall.GetCode());
            Assert.Equal(k_ifc_43 + "/class/IfcWall", wall.GetUri());
            Assert.Equal(new[] { "Pset_WallCommon" }, wall.GetPropertySets());
            Assert.Equal(new[] { "Qto_WallBaseQuantities" }, wall.GetQuantitySets());
            // GetAllSets lists the property sets before the quantity sets.
            Assert.Equal(new[] { "Pset_WallCommon", "Qto_WallBaseQuantities" }, wall.GetAllSets());
            Assert.Equal(new[] { "Length", "NetVolume" }, wall.GetProperties("Qto_WallBaseQuantities"));
            // An unknown property name gives null rather than an exception; the example program
            // relies on this to fall back to treating its argument as a URI.
            Assert.Null(wall.GetPropertyInfo("NoSuchProperty"));

            var status = wall.GetPropertyInfo("Status");
            Assert.Equal("String", status.GetDataType());
            Assert.Equal("Single", status.GetPropertyValueKind());
            Assert.StartsWith("Status of the element", status.GetDescription());
            Assert.Equal(k_ifc_43 + "/prop/Status", status.GetPropertyUri());
            var demolish = status.GetAvailableValues()[2];
            Assert.Equal(("DEMOLISH", "Existing element, to be demolished"), (demolish.GetCode(), demolish.GetDescription()));
        }

        [Fact]
        public async Task ClassLookUp_GivesPropertySetsSortedAndDistinct()
        {
            var door = await IfcClassInfoFactory.CreateAsync("IfcDoor", "");

            // The expected sets are in order with each listed once, as the test name requires.
            Assert.Equal(new[] { "Pset_DoorCommon", "Pset_DoorWindowGlazingType" }, door.GetPropertySets());
        }

        [Fact]
        public async Task PropertyLookUp_ReadsTheProperty()
        {
            // A property look-up takes the full property URI, not the bare name.
            var status = await IfcPropertyInfoExFactory.CreateAsync(k_ifc_43 + "/prop/Status", "");

            Assert.Equal("Status", status.GetName());
            Assert.StartsWith("Status of the element", status.GetDefinition());
            // The definition carries the quoted value text, while the description is the single
            // sentence checked next.
            Assert.Contains("\"Temporary\"", status.GetDefinition());
            Assert.Equal("Status of the element, predominately used in renovation or retrofitting projects.", status.GetDescription());
            Assert.Equal(7, status.GetAvailableValues().Count);
            Assert.Equal("NEW", status.GetAvailableValues()[0].GetCode());
        }

        [Fact]
        public async Task RepeatedLookUps_AreAnsweredFromTheCache()
        {
            // Assert.Same checks reference identity, so the second call must hand back the cached
            // object rather than build a new one.
            Assert.Same(await IfcClassInfoFactory.CreateAsync("IfcWall", ""), await IfcClassInfoFactory.CreateAsync("IfcWall", ""));
            var uri = k_ifc_43 + "/prop/IsExternal";
            Assert.Same(await IfcPropertyInfoExFactory.CreateAsync(uri, ""), await IfcPropertyInfoExFactory.CreateAsync(uri, ""));
        }

        [Fact]
        public async Task Cache_PastOneHundredEntries_DropsTheOldest()
        {
            var uri = k_ifc_43 + "/prop/LoadBearing";
            var door = await IfcClassInfoFactory.CreateAsync("IfcDoor", "");
            var loadBearing = await IfcPropertyInfoExFactory.CreateAsync(uri, "");
            // Even counting only this test's class entries, IfcDoor plus 101 fillers makes 102,
            // more than 100, so IfcDoor, added before any filler, must be dropped; the same holds
            // for LoadBearing among the property entries.
            for (int i = 0; i < 101; i++)
            {
                RequestCache.Add(new IfcClassInfo("Filler" + i, null));
                RequestCache.Add(new IfcPropertyInfoEx("filler:" + i, null));
            }

            // Because the cached entries were dropped, these look-ups fetch again and return new
            // objects.
            Assert.NotSame(door, await IfcClassInfoFactory.CreateAsync("IfcDoor", ""));
            Assert.NotSame(loadBearing, await IfcPropertyInfoExFactory.CreateAsync(uri, ""));
            // Filler11 was added late enough to survive, whatever other tests cached before this
            // one.
            Assert.NotNull(RequestCache.GetClassInfo("Filler11"));
            Assert.NotNull(RequestCache.GetPropertyInfo("filler:11"));
        }

        [Fact]
        public async Task FailedRequests_ReachTheCallerAsApiRequestException()
        {
            var classError = await Assert.ThrowsAsync<ApiRequestException>(() => IfcClassInfoFactory.CreateAsync("IfcNoSuchClass", ""));
            Assert.IsType<HttpRequestException>(classError.InnerException);
            Assert.Contains("404", classError.Message);

            var propertyError = await Assert.ThrowsAsync<ApiRequestException>(() => IfcPropertyInfoExFactory.CreateAsync(k_ifc_43 + "/prop/NoSuchProperty", ""));
            Assert.IsType<HttpRequestException>(propertyError.InnerException);
        }
    }
}
