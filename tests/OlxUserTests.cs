/*
 * Reads a seller profile from JSON into OlxUser with Json.NET, checks each kind of member, then
 * serializes it back. Strings, booleans, a location array, an image array with a 64-bit id and a
 * nested showroom address are all covered. The round trip checks the casing of one key in the
 * output.
 */
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class OlxUserTests
    {
        [Fact]
        public void A_seller_profile_is_read_from_json_and_written_back()
        {
            // The snake_case keys match the member names as written. The lowercase "pincode" still
            // fills Pincode because Json.NET matches property names without regard to case when
            // reading.
            const string json = @"{ ""data"": {
                ""id"": 42, ""name"": ""Toko Budi"", ""has_phone"": true, ""phone"": ""0812"", ""is_business"": true,
                ""verification_status"": ""verified"", ""locations"": [ ""Jakarta"" ],
                ""images"": [ { ""id"": 9000000001, ""external_id"": ""a1"", ""height"": 100, ""url"": ""https://img/a1"" },
                              { ""id"": 2, ""external_id"": ""b2"", ""height"": 200, ""url"": ""https://img/b2"" } ],
                ""showroom_address"": { ""pincode"": ""12345"", ""city"": ""Jakarta"", ""latitude"": ""-6.2"" } } }";

            var user = JsonConvert.DeserializeObject<OlxUser>(json);

            Assert.Equal(42, user.data.id);
            Assert.Equal("Toko Budi", user.data.name);
            Assert.True(user.data.has_phone);
            Assert.True(user.data.is_business);
            Assert.Equal("0812", user.data.phone);
            Assert.Equal("verified", user.data.verification_status);
            // Only checks that the locations array was read at all, not its contents.
            Assert.NotNull(user.data.locations);
            Assert.Equal(2, user.data.images.Length);
            // 9000000001 is above int's maximum of 2147483647, so the image id must be read as a
            // 64-bit value.
            Assert.Equal(9000000001L, user.data.images[0].id);
            Assert.Equal("b2", user.data.images[1].external_id);
            Assert.Equal(200, user.data.images[1].height);
            Assert.Equal("https://img/a1", user.data.images[0].url);
            Assert.Equal("12345", user.data.showroom_address.Pincode);
            Assert.Equal("Jakarta", user.data.showroom_address.city);
            Assert.Equal("-6.2", user.data.showroom_address.latitude);

            // When writing, the key is expected to come out as "Pincode", not the input's
            // "pincode".
            var written = JsonConvert.SerializeObject(user);
            Assert.Contains(@"""Pincode"":""12345""", written);
        }
    }
}
