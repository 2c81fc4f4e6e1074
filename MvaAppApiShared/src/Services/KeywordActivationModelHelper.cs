/*
 * Catalogue of nine keyword activation models, each built on every access from a braced upper-case
 * GUID constant, a display name and, for some models, a Japanese or Chinese culture. The other
 * models keep the en-US culture that KeywordActivationModel's constructor sets. Since every access
 * creates new objects, AreEqual compares models by field values, not by reference. Validation
 * requires a non-empty name, a parseable braced GUID and a culture. GetEventGuidName maps only the
 * exact constant strings.
 */
using System.Collections.Generic;
using System.Globalization;
using MvaAppApiShared.Exceptions;
using MvaAppApiShared.Settings;

namespace MvaAppApiShared.Services
{
    public class KeywordActivationModelHelper : IKeywordActivationModelHelper
    {
        /// <summary>
        /// Switch matching is ordinal and case-sensitive, so the same GUID written in lower case or
        /// without braces will not match in GetEventGuidName.
        /// </summary>
        private const string ALEXA_GUID = "{663CABB7-A1DF-41CE-8B77-E66F62351BC6}";
        private const string CORTANA_GUID = "{86FA368E-357C-408C-BFCF-B89CBA2B0006}";
        private const string FUKUMARO_GUID = "{D3611534-A104-4BBF-8034-2DDA5A21D5F9}";
        private const string HEYCORTANA_GUID = "{A5A7C794-3D59-41DF-915F-19ACDA526FC9}";
        private const string LENOVO_GUID = "{9877ABCB-1599-4F0E-BB64-C57D5678857D}";
        private const string NELABI_GUID = "{EEE856D4-7E58-484A-85DC-2B762E7B1162}";
        private const string XIAOLE_GUID = "{FFF1948D-476B-42FE-A3B3-CEEE6420534C}";
        private const string XIAOMI_GUID = "{5FC96EA8-9D68-44D6-A449-21B01F2DB765}";
        private const string XIAOWEI_GUID = "{8899AAD5-174B-4490-933B-06E2C5E8313C}";

        /// <summary>
        /// A subset of KeywordActivationModels; each enumeration yields two new model objects.
        /// </summary>
        public IEnumerable<KeywordActivationModel> CortanaKeywordActivationModels
        {
            get
            {
                yield return this.Cortana;
                yield return this.HeyCortana;
            }
        }

        /// <summary>
        /// Nine models in alphabetical order of the property name, with no duplicates.
        /// </summary>
        public IEnumerable<KeywordActivationModel> KeywordActivationModels
        {
            get
            {
                yield return this.Alexa;
                yield return this.Cortana;
                yield return this.Fukumaro;
                yield return this.HeyCortana;
                yield return this.Lenovo;
                yield return this.NeLabi;
                yield return this.Xiaole;
                yield return this.Xiaomi;
                yield return this.Xiaowei;
            }
        }

        /// <summary>
        /// Expression-bodied, so each read creates a new culture object, and models never share a
        /// CultureInfo instance.
        /// </summary>
        private CultureInfo _japanese => new CultureInfo("ja-JP", false);

        private CultureInfo _chinese => new CultureInfo("zh-CN", false);

        /// <summary>
        /// Both null gives true; exactly one null gives false. Otherwise the name, the GUID string
        /// (case-sensitive) and the culture LCID must all match. A model whose culture is null
        /// matches another with a null culture, because two null LCIDs compare equal.
        /// </summary>
        public bool AreEqual(KeywordActivationModel model1, KeywordActivationModel model2)
        {
            if (model1 != null &&
                model2 != null &&
                model1.DisplayName == model2.DisplayName &&
                model1.Guid == model2.Guid &&
                model1.CultureInfo?.LCID == model2.CultureInfo?.LCID)
            {
                return true;
            }

            // Reached when a field differs or an argument is null. It is true only when both
            // arguments are null.
            return model1 == null && model2 == null;
        }

        /// <summary>
        /// Checks run left to right and stop at the first failure. The null-model check protects
        /// every later check, and because a null Guid fails TryParse first, StartsWith is never
        /// called on null. TryParse also accepts the form without braces, so the brace checks are
        /// what reject "663CABB7-A1DF-41CE-8B77-E66F62351BC6".
        /// </summary>
        public bool IsKeywordActivationModelInvalid(KeywordActivationModel keyword)
        {
            return
                keyword == null ||
                string.IsNullOrEmpty(keyword.DisplayName) ||
                !System.Guid.TryParse(keyword.Guid, out var _) ||
                 !keyword.Guid.StartsWith("{") ||
                 !keyword.Guid.EndsWith("}") ||
                keyword.CultureInfo == null;
        }

        /// <summary>
        /// Returns the event name for one of the nine GUID constants. The input must match a
        /// constant exactly, braces and case included.
        /// </summary>
        public string GetEventGuidName(string guid)
        {
            switch (guid)
            {
                case ALEXA_GUID: return "AlexaEventGuid";
                case CORTANA_GUID: return "CortanaEventGuid";
                case FUKUMARO_GUID: return "FukumaroEventGuid";
                case HEYCORTANA_GUID: return "HeyCortanaEventGuid";
                case LENOVO_GUID: return "LiangXiangEventGuid";
                case NELABI_GUID: return "NeLabiEventGuid";
                case XIAOLE_GUID: return "XiaoleEventGuid";
                case XIAOMI_GUID: return "XiaoAiEventGuid";
                case XIAOWEI_GUID: return "XiaoweiEventGuid";

                default: throw new UnknownKeywordActivationModelException(guid);
            }
        }

        /// <summary>
        /// Plain negation of IsKeywordActivationModelInvalid, so the two can never disagree.
        /// </summary>
        public bool IsKeywordActivationModelValid(KeywordActivationModel keyword)
        {
            return !IsKeywordActivationModelInvalid(keyword);
        }

        /// <summary>
        /// Alexa, Cortana and HeyCortana set no culture and so keep the constructor's en-US.
        /// </summary>
        public KeywordActivationModel Alexa =>
            new KeywordActivationModel { DisplayName = "Alexa", Guid = ALEXA_GUID };

        public KeywordActivationModel Cortana =>
            new KeywordActivationModel { DisplayName = "Cortana", Guid = CORTANA_GUID };

        public KeywordActivationModel Fukumaro =>
            new KeywordActivationModel { DisplayName = "Fukumaro", Guid = FUKUMARO_GUID, CultureInfo = _japanese };

        public KeywordActivationModel HeyCortana =>
            new KeywordActivationModel { DisplayName = "HeyCortana", Guid = HEYCORTANA_GUID };

        public KeywordActivationModel Lenovo =>
            new KeywordActivationModel { DisplayName = "Lenovo", Guid = LENOVO_GUID, CultureInfo = _chinese };

        public KeywordActivationModel NeLabi =>
            new KeywordActivationModel { DisplayName = "Ne Labi", Guid = NELABI_GUID, CultureInfo = _japanese };

        public KeywordActivationModel Xiaole =>
            new KeywordActivationModel { DisplayName = "Xiaole", Guid = XIAOLE_GUID, CultureInfo = _chinese };

        public KeywordActivationModel Xiaomi =>
            new KeywordActivationModel { DisplayName = "Xiaomi (小爱同学)", Guid = XIAOMI_GUID, CultureInfo = _chinese };

        public KeywordActivationModel Xiaowei =>
            new KeywordActivationModel { DisplayName = "Xiaowei", Guid = XIAOWEI_GUID, CultureInfo = _chinese };
    }
}
