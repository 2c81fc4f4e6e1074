/*
 * Supplies the set of supported cultures; implemented by CultureInfoHolder.
 */
using System.Collections.Generic;
using System.Globalization;

namespace MvaAppApiShared.Services
{
    public interface ICultureInfoHolder
    {
        IEnumerable<CultureInfo> CultureInfos { get; }
    }
}
