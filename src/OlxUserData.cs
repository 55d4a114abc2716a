/*
 * Holds one seller profile as plain mutable state: each public property reads and writes its own
 * private field with no checks, so any value, including null or zero, is stored exactly as given.
 * Nested data hangs off two properties, an array of OlxUserImages records and one
 * OlxShowroomAddress, so a filled instance is a small tree of these three types. The lower-case,
 * underscored property names match response keys by name, so a name-matching JSON reader such as
 * Newtonsoft.Json fills them without mapping attributes, and renaming a property stops it being
 * filled.
 */
namespace Obsalin
{
    public class OlxUserData
    {
        private string _about;

        private bool _anonymous;

        /// <summary>
        /// Unset flags default to false, so a flag that never arrived reads the same as an explicit
        /// false.
        /// </summary>
        private bool _hasPhone;

        /// <summary>
        /// An unset id reads 0, which cannot be told apart from a real 0.
        /// </summary>
        private int _id;

        /// <summary>
        /// The getter hands back the stored array itself, so changes made through it show in this
        /// object. It is null until set.
        /// </summary>
        private OlxUserImages[] _images;

        private bool _isBanned;

        private bool _isBusiness;

        private bool _isPhoneVisible;

        private string _lang;

        /// <summary>
        /// Typed object, so whatever the reader produces for this key is kept without conversion to
        /// a model type, and callers must check its runtime type before use.
        /// </summary>
        private object _locations;

        private string _name;

        private bool _nameProvided;

        /// <summary>
        /// Nothing here keeps the phone text consistent with _hasPhone or _isPhoneVisible. For
        /// example, has_phone may be true while phone is null.
        /// </summary>
        private string _phone;

        /// <summary>
        /// Null unless set, so callers must check it before reading address fields.
        /// </summary>
        private OlxShowroomAddress _showroomAddress;

        /// <summary>
        /// Free text with no set of allowed values enforced here.
        /// </summary>
        private string _verificationStatus;

        public string about
        {
            get
            {
                return _about;
            }
            set
            {
                _about = value;
            }
        }

        public bool anonymous
        {
            get
            {
                return _anonymous;
            }
            set
            {
                _anonymous = value;
            }
        }

        public bool has_phone
        {
            get
            {
                return _hasPhone;
            }
            set
            {
                _hasPhone = value;
            }
        }

        public int id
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

        public OlxUserImages[] images
        {
            get
            {
                return _images;
            }
            set
            {
                _images = value;
            }
        }

        public bool is_banned
        {
            get
            {
                return _isBanned;
            }
            set
            {
                _isBanned = value;
            }
        }

        public bool is_business
        {
            get
            {
                return _isBusiness;
            }
            set
            {
                _isBusiness = value;
            }
        }

        public bool is_phone_visible
        {
            get
            {
                return _isPhoneVisible;
            }
            set
            {
                _isPhoneVisible = value;
            }
        }

        public string lang
        {
            get
            {
                return _lang;
            }
            set
            {
                _lang = value;
            }
        }

        public object locations
        {
            get
            {
                return _locations;
            }
            set
            {
                _locations = value;
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public bool name_provided
        {
            get
            {
                return _nameProvided;
            }
            set
            {
                _nameProvided = value;
            }
        }

        public string phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
            }
        }

        public OlxShowroomAddress showroom_address
        {
            get
            {
                return _showroomAddress;
            }
            set
            {
                _showroomAddress = value;
            }
        }

        public string verification_status
        {
            get
            {
                return _verificationStatus;
            }
            set
            {
                _verificationStatus = value;
            }
        }
    }
}
