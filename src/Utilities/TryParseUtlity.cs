namespace SalesDataService.Utilities
{
    /// <summary>
    /// Parses a raw record value with the parse method given; a null or unparseable value gives
    /// default(T).
    /// </summary>
    public static class TryParseUtlity
    {
        public delegate bool TryParseHandler<T>(string value, out T result);

        public delegate bool TryParseIgnoreCaseHandler<T>(string value, bool ignoreCase, out T result);

        public static T TryParseAs<T>(object value, TryParseHandler<T> tryParse)
        {
            T result;
            return value != null && tryParse(value.ToString(), out result) ? result : default(T);
        }

        public static T TryParseAs<T>(object value, TryParseIgnoreCaseHandler<T> tryParse, bool ignoreCase)
        {
            T result;
            return value != null && tryParse(value.ToString(), ignoreCase, out result) ? result : default(T);
        }
    }
}
