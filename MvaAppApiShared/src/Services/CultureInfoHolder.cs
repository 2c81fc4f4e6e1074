/*
 * Yields a fixed list of five cultures, each created with user overrides turned off. Because this
 * is an iterator, every enumeration builds new CultureInfo objects.
 */
using System.Collections.Generic;
using System.Globalization;

namespace MvaAppApiShared.Services
{
    public class CultureInfoHolder : ICultureInfoHolder
    {
        public IEnumerable<CultureInfo> CultureInfos
        {
            get
            {
                yield return new CultureInfo("zh-CN", false);
                yield return new CultureInfo("en-GB", false);
                yield return new CultureInfo("en-IN", false);
                yield return new CultureInfo("en-US", false);
                yield return new CultureInfo("ja-JP", false);
            }
        }
    }
}
