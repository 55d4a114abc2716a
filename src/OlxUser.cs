/*
 * Wraps one OlxUserData in a property named data.
 */
using Obsalin.ElvoTor;

namespace Obsalin {
    public class OlxUser {
        public OlxUserData data { get; set; }
    }
}
