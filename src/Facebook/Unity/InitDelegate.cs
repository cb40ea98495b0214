namespace Facebook.Unity
{
    /// <summary>
    /// Delegate called after the Facebook SDK is initialized.
    /// </summary>
    public delegate void InitDelegate();
}
