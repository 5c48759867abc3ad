/*
 * Overwrites one slot of an ArrayList stored in a Hashtable under a given key, keeping the list's
 * length.
 */
using System;
using System.Collections;

namespace DLL_RTXManager
{
    public partial class Structures
    {
        /// <summary>
        /// mode is the slot index; it must be below the list's Count, or RemoveAt throws.
        /// </summary>
        private void setValue(ref Hashtable param, string key, Object value, int mode)
        {
            ((ArrayList)param[key]).RemoveAt(mode);
            ((ArrayList)param[key]).Insert(mode, value);
        }
    }
}
