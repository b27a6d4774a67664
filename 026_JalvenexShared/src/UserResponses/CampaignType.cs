/*
 * Lists the campaign types, from open participation to QR code.
 */
namespace Jalvenex.Shared.UserResponses
{
    public enum CampaignType
    {
        OpenParticipation,
        PanelList,
        EmailList,
        Passcode,
        SMS,
        SocialMedia,
        OfflineDevice,
        QrCode,
    }
}
