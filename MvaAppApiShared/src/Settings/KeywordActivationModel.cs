/*
 * One keyword model: display name, GUID string and culture. The constructor sets en-US, so a model
 * that never assigns a culture still passes the helper's null-culture check.
 */
using System.Globalization;

namespace MvaAppApiShared.Settings
{
    public class KeywordActivationModel
    {
        public KeywordActivationModel()
        {
            this.CultureInfo = new CultureInfo("en-US", false);
        }

        public string DisplayName { get; set; }
        public string Guid { get; set; }
        public CultureInfo CultureInfo { get; set; }

        public override string ToString()
        {
            return $"Display name: {this.DisplayName}, GUID: {this.Guid}, LCID: {this.CultureInfo?.LCID}";
        }
    }
}
