/*
 * Tests the keyword catalogue of KeywordActivationModelHelper. The tests cover its nine models and
 * their cultures, the subset used by the first app, the validity rules, value equality, and the
 * lookup from GUID text to an event name, which throws for any unknown text. Some tests change a
 * model they got from the helper and then compare it with a fresh read, so the assertions depend
 * on those changes not reaching the helper's own catalogue.
 */
using System.Linq;
using MvaAppApiShared.Exceptions;
using MvaAppApiShared.Services;
using MvaAppApiShared.Settings;
using Xunit;

namespace MvaAppApiShared.Tests
{
    public class KeywordActivationModelHelperTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for every test, so each test gets its own helper
        /// and a change made in one test cannot leak into another.
        /// </summary>
        private readonly KeywordActivationModelHelper helper = new KeywordActivationModelHelper();

        [Fact]
        public void CatalogueHoldsNineKeywordsWithTheirCulturesAndTheCortanaSubset()
        {
            // Each entry is "display name=culture name"; the expected list runs in the catalogue's
            // own order.
            var cultures = helper.KeywordActivationModels.Select(k => $"{k.DisplayName}={k.CultureInfo.Name}");

            Assert.Equal(new[]
            {
                "Alexa=en-US", "Cortana=en-US", "Fukumaro=ja-JP", "HeyCortana=en-US", "Lenovo=zh-CN",
                "Ne Labi=ja-JP", "Xiaole=zh-CN", "Xiaomi (小爱同学)=zh-CN", "Xiaowei=zh-CN",
            }, cultures);
            // Every model in the catalogue must pass the same validity check that the theory below
            // makes fail.
            Assert.All(helper.KeywordActivationModels, k => Assert.True(helper.IsKeywordActivationModelValid(k)));
            Assert.Equal(new[] { "Cortana", "HeyCortana" }, helper.CortanaKeywordActivationModels.Select(k => k.DisplayName));
            // The text form is the display name, the GUID in upper case with braces, and the LCID;
            // 2052 is the Windows LCID of zh-CN, which this model's culture is.
            Assert.Equal("Display name: Lenovo, GUID: {9877ABCB-1599-4F0E-BB64-C57D5678857D}, LCID: 2052", helper.Lenovo.ToString());
        }

        /// <summary>
        /// Each case starts from a valid catalogue model and breaks exactly one rule, so the
        /// failure can come only from that rule.
        /// </summary>
        [Theory]
        [InlineData("null model")]
        [InlineData("empty name")]
        [InlineData("unparsable GUID")]
        [InlineData("GUID without braces")]
        [InlineData("null GUID")]
        [InlineData("null culture")]
        public void ModelsBreakingARuleAreInvalid(string fault)
        {
            var model = helper.Alexa;
            switch (fault)
            {
                case "null model": model = null; break;
                case "empty name": model.DisplayName = ""; break;
                case "unparsable GUID": model.Guid = "{not-a-guid}"; break;
                // This is the same GUID as the valid model's, only without braces; because it
                // still counts as invalid, the check requires the braced form and not just a GUID
                // that parses.
                case "GUID without braces": model.Guid = "663CABB7-A1DF-41CE-8B77-E66F62351BC6"; break;
                case "null GUID": model.Guid = null; break;
                case "null culture": model.CultureInfo = null; break;
            }

            // Valid and invalid are asserted as exact opposites for every case, a null model
            // included.
            Assert.True(helper.IsKeywordActivationModelInvalid(model));
            Assert.False(helper.IsKeywordActivationModelValid(model));
        }

        [Fact]
        public void AreEqualComparesByValueAndTreatsNullsApart()
        {
            Assert.True(helper.AreEqual(helper.Xiaole, helper.Xiaole));
            Assert.False(helper.AreEqual(helper.Xiaole, helper.Xiaowei));

            var otherCulture = helper.Xiaole;
            otherCulture.CultureInfo = new System.Globalization.CultureInfo("ja-JP", false);
            // The test expects the fresh helper.Xiaole to differ from the edited copy, so the
            // culture is part of the comparison and the edit must not reach the helper's model.
            Assert.False(helper.AreEqual(helper.Xiaole, otherCulture));

            // Two nulls count as equal, while a null on either side alone counts as unequal.
            Assert.True(helper.AreEqual(null, null));
            Assert.False(helper.AreEqual(helper.Xiaole, null));
            Assert.False(helper.AreEqual(null, helper.Xiaole));
        }

        [Fact]
        public void EventNamesFollowTheKeywordGuids()
        {
            Assert.Equal("AlexaEventGuid", helper.GetEventGuidName(helper.Alexa.Guid));
            Assert.Equal("LiangXiangEventGuid", helper.GetEventGuidName(helper.Lenovo.Guid));
            Assert.Equal("XiaoAiEventGuid", helper.GetEventGuidName(helper.Xiaomi.Guid));
            // The number of distinct event names equals the catalogue size, so no two keywords
            // share an event name.
            Assert.Equal(
                helper.KeywordActivationModels.Count(),
                helper.KeywordActivationModels.Select(k => helper.GetEventGuidName(k.Guid)).Distinct().Count());
        }

        /// <summary>
        /// Both strings are the known GUID, once in lower case and once without braces. Both throw,
        /// so the lookup matches the exact text, including case and braces.
        /// </summary>
        [Theory]
        [InlineData("{9877abcb-1599-4f0e-bb64-c57d5678857d}")]
        [InlineData("9877ABCB-1599-4F0E-BB64-C57D5678857D")]
        public void AnyOtherTextIsAnUnknownKeyword(string guid)
        {
            var exception = Assert.Throws<UnknownKeywordActivationModelException>(() => helper.GetEventGuidName(guid));
            // The exception message carries the text that was looked up, unchanged.
            Assert.Contains(guid, exception.Message);
        }
    }
}
