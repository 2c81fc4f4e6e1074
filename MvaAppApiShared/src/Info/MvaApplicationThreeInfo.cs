/*
 * Third test app. Only its name, package identity and port 7546 are set here; everything else
 * comes from MvaTestAppsCommonInfo.
 */
namespace MvaAppApiShared.Info
{
    public class MvaApplicationThreeInfo : MvaTestAppsCommonInfo
    {
        public override string ApplicationName => "MvaApplicationThree";
        public override string PackageFamilyName => $"{this.PackageName}_mcm29a8d0gv8r";
        public override string PackageName => "a16451e5-aa18-42f8-a076-d3969bb16e43";
        public override int ApiCommunicationPort => 7546;
    }
}
