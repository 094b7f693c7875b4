/*
 * Pairs a path string with a list of integer indexes.
 */
using System.Collections.Generic;

namespace MultiIMUsw
{
    // Class array members
    struct dataNode
    {
        public string path;
        public List<int> index;
    };
}
