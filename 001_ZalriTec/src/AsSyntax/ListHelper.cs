using System;
using System.Collections.Generic;
using System.Linq;

namespace AsSyntax
{
    /// <summary>
    /// Helper functions for list operations
    /// </summary>
    class ListHelper
    {
        public ListHelper(){}

        /// <summary>
        /// Searches for all elements in list A in list B and returns true of at least one element matches.
        /// </summary>
        /// <param name="A">The element list A</param>
        /// <param name="B">List B</param>
        /// <returns>True / False</returns>
        public bool listContainOneElement(List<String> A, List<String> B) {
            foreach (String elementInA in A)
            {
                if (B.Contains(elementInA)) {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Removes Comments and everythin after ;
        /// </summary>
        /// <param name="list">List with strings that maybe contain comments</param>
        /// <returns>List without strings</returns>
        public List<String> deleteComment(List<String> list)
        {
            Int32 firstIndex = list.Count;

            //All Elements from the first appearance of a comment will be deleted.
            for (int index = 0; index < list.Count; index++ ) {
                // Contains() already covers the Equals() checks. The first item holding ';' or
                // ".*" is removed together with every item after it.
                if (list[index].Equals(";") || list[index].Contains(";") || list[index].Equals(".*") || list[index].Contains(".*") ) {
                    firstIndex = index;
                    break;
                }
            }
            // Removes from the end so the remaining indexes do not shift.
            for (int index = list.Count - 1; index >= firstIndex; index--)
            {
                list.RemoveAt(index);
            }

            firstIndex = list.Count;

            //All elements from the first quote up to, but not including, the last quote will be deleted
            for (int index = 0; index < list.Count; index++)
            {
                if (list[index].Equals("\"") || list[index].Contains("\""))
                {
                    firstIndex = index;
                    break;
                }
            }
            Int32 lastIndex = 0;

            // The search for the last quote only runs if a first quote exists. With one quoted
            // item, firstIndex equals lastIndex and nothing is removed.
            if (firstIndex != list.Count)
            {
                for (int index = list.Count - 1; index >= 0; index--)
                {
                    if (list[index].Equals("\"") || list[index].Contains("\""))
                    {
                        lastIndex = index;
                        break;
                    }
                }
            }

            if (firstIndex < lastIndex)
            {
                // Removes items from the first quoted item up to the one before the last quoted
                // item, which is kept. Example: items [a,"b,c,d"] leave [a,d"].
                for (int index = lastIndex - 1; index >= firstIndex; index--)
                {
                    list.RemoveAt(index);
                }
            }

            
            return list;
        }

        /// <summary>
        /// Removes empty and whitespace-only items in place and returns the same list.
        /// </summary>
        public List<String> deleteDump(List<String> dumpList) {
            for (int index = dumpList.Count - 1; index >= 0; index--)
            {
                if (dumpList.ElementAt(index).Trim().Equals(""))
                {
                    dumpList.RemoveAt(index);
                }
            }

            return dumpList;
        }
    }
}
