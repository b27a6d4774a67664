/*
 * Carries no data; publishing it asks the handler for the current connection state.
 */
namespace Jalvenex.Shared.Connectivity;

public class ConnectionStateRequestMessage
{
    public ConnectionStateRequestMessage() { }
}
