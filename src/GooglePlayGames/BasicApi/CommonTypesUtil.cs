/*
 * Treats a response status as success exactly when its integer value is positive.
 */
namespace GooglePlayGames.BasicApi
{
    public class CommonTypesUtil
    {
        public static bool StatusIsSuccess(ResponseStatus status)
        {
            return (int)status > 0;
        }
    }
}
