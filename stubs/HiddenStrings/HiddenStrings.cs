// Stand-in for the hidden string table that EntiretyObjects reads some of its strings from
// (JBEgOLg18tePJj7uUA.owsjY982g, EncodedStrings.Get). It holds no strings: every lookup fails, so the
// activation check, which reads its registry names, key and IV from it, fails closed. Compiled into EntiretyObjects.
using System.Collections.Generic;

namespace eB0fsBdO0bKNOpdSrV
{
    internal static class JBEgOLg18tePJj7uUA
    {
        internal static string owsjY982g(int id)
        {
            throw new KeyNotFoundException("Hidden string " + id + " is not held.");
        }
    }
}

namespace EntiretyObjects
{
    internal static class EncodedStrings
    {
        internal static string Get(int id)
        {
            return eB0fsBdO0bKNOpdSrV.JBEgOLg18tePJj7uUA.owsjY982g(id);
        }
    }
}
