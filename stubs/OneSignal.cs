// Stand-in for the OneSignal push SDK: the class and its LOG_LEVEL enum that src/OneSignalPlatform.cs names.
public class OneSignal
{
    public enum LOG_LEVEL { NONE, FATAL, ERROR, WARN, INFO, DEBUG, VERBOSE }
}
