namespace Facebook.Unity
{
    /// <summary>
    /// Delegate called after a Facebook method is complete.
    /// </summary>
    /// <typeparam name="T"><see cref="Facebook.Unity.IResult"/></typeparam>
    /// <param name="result">Result of the method, may contain errors or data.</param>
    public delegate void FacebookDelegate<in T>(T result) where T : IResult;
}
