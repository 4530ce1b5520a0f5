/*
 * Newtonsoft date converter whose read and write format comes from the constructor argument.
 */
using Newtonsoft.Json.Converters;

namespace DGCClient.Converters.Json
{
    public class DateFormatConverter : IsoDateTimeConverter
    {
        public DateFormatConverter(string format)
        {
            DateTimeFormat = format;
        }
    }
}
