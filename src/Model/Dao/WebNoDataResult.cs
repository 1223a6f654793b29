/*
 * Holds a success flag and a message for responses that carry no data.
 */
namespace lorranix.Model.Dao
{
    public class WebNoDataResult
    {
        public bool success { get; set; }
        public string message { get; set; }
    }
}
