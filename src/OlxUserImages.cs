/*
 * Describes one profile image as four independent values, each passed straight through its own
 * field with no checks.
 */
namespace Obsalin
{
    public class OlxUserImages
    {
        private string _externalId;

        private int _height;

        /// <summary>
        /// The numeric id is a long and is kept apart from the string external_id. An unset id
        /// reads 0 and an unset external_id reads null.
        /// </summary>
        private long _id;

        private string _url;

        public string external_id
        {
            get
            {
                return _externalId;
            }
            set
            {
                _externalId = value;
            }
        }

        public int height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
    }
}
