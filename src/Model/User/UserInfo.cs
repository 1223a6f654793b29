/*
 * Plain holder for a user's identity and profile fields; role is the only numeric field, and every
 * other field, user_id included, is a string.
 */
namespace lorranix.Model.User
{
 
    public class UserInfo
    {
        public string user_id { get; set; }
        public string nickname { get; set; }
        public string username { get; set; }
        public string fullname { get; set; }
        public string gender { get; set; }

        public string icon { get; set; }

        public int role { get; set; }

        public string oid { get; set; }
    }
}
