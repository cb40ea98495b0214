/*
 * Three action kinds, SEND, ASKFOR and TURN, as enum values.
 */
namespace Facebook.Unity
{
    public enum OGActionType
    {
        SEND,
        ASKFOR,
        TURN
    }
}
