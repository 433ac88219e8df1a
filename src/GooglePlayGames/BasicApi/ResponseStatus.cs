namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Response codes of the plugin's calls: successes are positive, failures zero or negative.
    /// </summary>
    public enum ResponseStatus
    {
        Success = 1,
        SuccessFromCache = 2,
        InternalError = -1,
        NotAuthorized = -2,
        Timeout = -3
    }
}
