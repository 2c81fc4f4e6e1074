/*
 * Second test app. Only its name, package identity and port 7544 are set here; everything else
 * comes from MvaTestAppsCommonInfo.
 */
namespace MvaAppApiShared.Info
{
    public class MvaApplicationTwoInfo : MvaTestAppsCommonInfo
    {
        public override string ApplicationName => "MvaApplicationTwo";
        public override string PackageFamilyName => $"{this.PackageName}_mcm29a8d0gv8r";
        public override string PackageName => "20131268-19ce-4f58-a30d-9b3062e96ddf";
        public override int ApiCommunicationPort => 7544;
    }
}
