/*
 * Lists three HTTP verbs, GET, POST and DELETE, as enum values.
 */
namespace Facebook.Unity
{
    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }
}
