/*
 * Checks RTTClient against a station search and service lookups, blocking on each task with
 * Result. Radar.Value is read first, as the logbook tests do.
 */
using System;
using System.Linq;
using ThirdRails.Classes.RTTAPIv2;
using Xunit;

namespace ThirdRails.Tests
{
    public class ServicesTests
    {
        [Fact]
        public void RTTClient_FindsServicesAtAStationAndReadsTheirStops()
        {
            _ = AppBaseTests.Radar.Value;
            var client = new RTTClient();

            var services = client.GetLocationServicesAsync("PAD", "DID", new DateTime(2026, 3, 2, 9, 50, 0)).Result;
            Assert.Equal(new[] { "P10001", "P10002" }, services.Select(s => s.UniqueIdentity));
            Assert.Equal("Swindon", services[0].Destination);
            Assert.Equal("Great Western Railway", services[0].TOC.Name);

            var rows = client.GetServiceAsync("P10003").Result;
            Assert.Equal(new[] { "SWI", "DID", "RDG", "PAD" }, rows.Select(r => r.StationCode));
            Assert.Equal("Reading", rows[2].Destination);
            Assert.Equal("10:41", rows[2].Arrival);
            // The 10:41 arrival is 10 × 3600 + 41 × 60 = 38160 seconds after midnight.
            Assert.Equal(10 * 3600 + 41 * 60, rows[2].ArrivalSeconds);

            // An unknown service id gives an empty list, not an exception.
            Assert.Empty(client.GetServiceAsync("UNKNOWN").Result);
        }
    }
}
