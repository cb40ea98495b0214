namespace Facebook.Unity
{
    using System;

    /// <summary>
    /// Delegate which is called when the game should set the time scale.
    /// </summary>
    /// <param name="isUnityShown">If set to <c>true</c>Unity is visible.</param>
    public delegate void HideUnityDelegate(bool isUnityShown);
}
