/*
 * Turns a view error category into the localized title and body shown to the user. Both methods
 * switch on the same three categories. Any other category falls back to the unrecoverable-error
 * texts, so a new category needs a case in each method to get its own wording.
 */
using PlatformSDK.Core.Refactor;

namespace Jalvenex.Shared.Utils;

public class ErrorMapper
{
    public static string GetErrorText(ViewError.Type errorType)
    {
        switch (errorType)
        {
            // A network error shows the no-data texts, not a connectivity message.
            case ViewError.Type.Network:
                return Strings.no_data_error_message;

            case ViewError.Type.NoConnection:
                return Strings.no_internet_error_message;

            case ViewError.Type.AccessDeniedError:
                return Strings.AccessDeniedErrorDescription;

            default:
                return Strings.unrecoverable_error_description;
        }
    }

    public static string GetErrorTitle(ViewError.Type errorType)
    {
        switch (errorType)
        {
            case ViewError.Type.Network:
                return Strings.no_data_error_title;

            case ViewError.Type.NoConnection:
                return Strings.no_internet_error_title;

            case ViewError.Type.AccessDeniedError:
                return Strings.AccessDeniedErrorTitle;

            default:
                return Strings.unrecoverable_error_title;
        }
    }
}
