/*
 * Yields Cortana and then the three test apps, building new objects on each enumeration;
 * MvaHelperInfo is not among them.
 */
using System.Collections.Generic;
using MvaAppApiShared.Info;

namespace MvaAppApiShared.Services
{
    public class MvaApplicationInfoHolder : IMvaApplicationInfoHolder
    {
        public IEnumerable<IMvaAppInfo> MvaAppInfos
        {
            get
            {
                yield return new CortanaAppInfo();
                yield return new MvaApplicationOneInfo();
                yield return new MvaApplicationTwoInfo();
                yield return new MvaApplicationThreeInfo();
            }
        }
    }
}
