/*
 * Contract for setting user, workgroup and EFM_Url properties, one string each; the EFM_Url
 * constant's value equals its own name.
 */
namespace PlatformSDK.Core.Analytics
{
    public interface SetUserProperty
    {
        public const string EFM_Url = "EFM_Url";

        void UserId(string userId);

        void WorkgroupId(string workgroupId);

        void WorkgroupName(string workgroupName);

        void EfmUrl(string efmUrl);
    }
}
