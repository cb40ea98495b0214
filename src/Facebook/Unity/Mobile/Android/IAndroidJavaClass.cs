/*
 * Internal wrapper that calls static methods by name, either returning a typed value or nothing.
 */
namespace Facebook.Unity.Mobile.Android
{
    internal interface IAndroidJavaClass
    {
        T CallStatic<T>(string methodName);
        void CallStatic(string methodName, params object[] args);
    }
}
