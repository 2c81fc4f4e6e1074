/*
 * Supplies descriptions of the known applications; implemented by MvaApplicationInfoHolder.
 */
using System.Collections.Generic;
using MvaAppApiShared.Info;

namespace MvaAppApiShared.Services
{
    public interface IMvaApplicationInfoHolder
    {
        IEnumerable<IMvaAppInfo> MvaAppInfos { get; }
    }
}
