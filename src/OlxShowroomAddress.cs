/*
 * Holds the postal address and map position of a business showroom as eight strings, each read and
 * written straight through its own field. Pincode starts with a capital letter while the others do
 * not. Newtonsoft.Json matches names without regard to case when reading, so it is still filled
 * from a lower-case key, but it is written back as "Pincode".
 */
namespace Obsalin
{
    public class OlxShowroomAddress
    {
        private string _pincode;

        private string _addressLine1;

        private string _addressLine2;

        private string _locality;

        private string _city;

        private string _state;

        /// <summary>
        /// Latitude and longitude are kept as text, not numbers, so callers must parse them, for
        /// example with the invariant culture, before doing arithmetic. An unset value is null.
        /// </summary>
        private string _latitude;

        private string _longitude;

        public string Pincode
        {
            get
            {
                return _pincode;
            }
            set
            {
                _pincode = value;
            }
        }

        public string addressLine1
        {
            get
            {
                return _addressLine1;
            }
            set
            {
                _addressLine1 = value;
            }
        }

        public string addressLine2
        {
            get
            {
                return _addressLine2;
            }
            set
            {
                _addressLine2 = value;
            }
        }

        public string locality
        {
            get
            {
                return _locality;
            }
            set
            {
                _locality = value;
            }
        }

        public string city
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }

        public string state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        public string latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }

        public string longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
    }
}
