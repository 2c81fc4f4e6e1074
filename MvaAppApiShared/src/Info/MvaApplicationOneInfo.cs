/*
 * First test app. Only its name, package identity and port 7542 are set here; everything else
 * comes from MvaTestAppsCommonInfo.
 */
namespace MvaAppApiShared.Info
{
    public class MvaApplicationOneInfo : MvaTestAppsCommonInfo
    {
        public override string ApplicationName => "MvaApplicationOne";
        public override string PackageFamilyName => $"{this.PackageName}_mcm29a8d0gv8r";
        public override string PackageName => "c230944b-3da9-44d1-ac7c-1bb3e3eb3ed3";
        public override int ApiCommunicationPort => 7542;
    }
}
