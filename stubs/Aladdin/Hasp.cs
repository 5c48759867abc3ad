// Stand-in for the Sentinel HASP .NET API (Aladdin.HASP, the vendor's hasp_net_windows.dll): the licence dongle is
// a device that isn't here, so no key is ever present and every login answers "key not found".
using System;

namespace Aladdin.HASP
{
    public enum HaspStatus { StatusOk = 0, InvalidHandle = 9, FeatureNotFound = 31, InvalidFormat = 15, HaspNotFound = 7 }

    public enum HaspFileId { ReadWrite = 0xfff4, ReadOnly = 0xfff5 }

    public class HaspFeature
    {
        public readonly int FeatureId;
        public HaspFeature(int featureId) { FeatureId = featureId; }
    }

    public class HaspFile
    {
        public bool IsLoggedIn() { return false; }
        public HaspStatus FileSize(ref int size) { size = 0; return HaspStatus.InvalidHandle; }
        public HaspStatus Read(byte[] buffer, int offset, int length) { return HaspStatus.InvalidHandle; }
    }

    public class Hasp : IDisposable
    {
        public const string KeyInfo = "<haspformat format=\"keyinfo\"/>";

        public Hasp(HaspFeature feature) { }

        public HaspStatus Login(string vendorCode, string scope) { return HaspStatus.HaspNotFound; }
        public bool IsLoggedIn() { return false; }
        public HaspStatus Logout() { return HaspStatus.InvalidHandle; }
        public HaspStatus GetSessionInfo(string format, ref string info) { info = null; return HaspStatus.InvalidHandle; }
        public HaspFile GetFile(HaspFileId fileId) { return new HaspFile(); }
        public void Dispose() { }
    }
}
