using System;
using System.Collections.Generic;
using System.Linq;
using Brimerel.MethodEditor.Link.Toolbox;

namespace Brimerel.MethodEditor.Link.PropertyGrids
{
    /// <summary>
    /// PropertyGrid attribute that allows the restriction of the
    /// displayed categories and their sort order and it supports
    /// collapsing categories.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class CategorySortAttribute : Attribute
    {
        #region construction
        /// <summary>
        /// Both list texts start empty so the getters never return null before a value is set.
        /// </summary>
        private string m_sortList = "";
        private string m_preferCollapsedList = "";
        private Dictionary<string, int> m_map = new Dictionary<string, int>();
        /// <summary>
        /// This list is the inverse of m_map: m_mapBack[m_map[name]] == name for every stored
        /// category.
        /// </summary>
        private List<string> m_mapBack = new List<string>();
        private HashSet<string> m_preferCollapsed = new HashSet<string>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sortList">The list (ordered, may be empty) allowing to retrieve the sort order
        /// or missing or additional categories.</param>
        public CategorySortAttribute(string sortList)
        {
            // A null sortList throws NullReferenceException at the Split below.
            m_sortList = sortList;

            // Built bidirectional sorted collection.
            var categoryList = m_sortList.Split(new char[] {'\n', ',', ';'});
            // Only distinct, non-blank names advance count, so indexes stay dense. Example: "A,
            // B;A\n C" maps A to 0, B to 1, C to 2, and Count is 3.
            var count = 0;
            foreach (var catItem in categoryList)
            {
                var trimmedCategory = catItem.Trim();

                // Separators in a row or at either end produce empty pieces, which are skipped.
                if (trimmedCategory == "")
                {
                    continue;
                }

                // Just the first properly ordered item is regarded just in case of redundance.
                if (!m_map.ContainsKey(trimmedCategory))
                {
                    m_mapBack.Add(trimmedCategory);
                    // The duplicate check keeps a repeated name at its first position and keeps
                    // the two maps the same length.
                    m_map[trimmedCategory] = count++;
                }
            }
        }
        #endregion construction


        #region access
        /// <summary>
        /// Retrieve the text the attribute was created with.
        /// </summary>
        public string SortList
        {
            get { return m_sortList; }
        }

        /// <summary>
        /// Items in the list.
        /// </summary>
        public int Count
        {
            get { return m_map.Count; }
        }

        /// <summary>
        /// The string representation of the categories preferred collapsed; setting it
        /// adds its items to <see cref="PreferCollapsed"/>.
        /// </summary>
        public string Collapsed
        {
            // The getter returns only the text of the last assignment, while the set keeps every
            // name added by earlier assignments.
            get { return m_preferCollapsedList; }
            set
            {
                m_preferCollapsedList = value;
                // A null value throws here after the field has been assigned, so the getter then
                // returns null.
                var categoryList = m_preferCollapsedList.Split(new char[] { '\n', ',', ';' });
                foreach (var catItem in categoryList)
                {
                    var trimmedCategory = catItem.Trim();

                    if (trimmedCategory == "")
                    {
                        continue;
                    }
                    // Items are added and never removed; assigning a new list adds to the names
                    // already stored.
                    m_preferCollapsed.Add(trimmedCategory);
                }
            }
        }


        /// <summary>
        /// Retrieves the collection created from the comma separated (other separator are
        /// accepted, too) string set in <see cref="Collapsed"/>
        /// </summary>
        public HashSet<string> PreferCollapsed
        {
            get { return m_preferCollapsed; }
        }

        /// <summary>
        ///  Provide a collate value for a given category. Values are ordered within an internal
        ///  hashtable in the constructor, so retrieving them sorted is cheap.
        /// </summary>
        /// <param name="value">An indirect index for a given category</param>
        /// <returns>A sort weight</returns>
        public int this[string value]
        {
            // Lookup is exact and case-sensitive, and a null key throws ArgumentNullException from
            // the dictionary.
            get
            {
                if (!m_map.ContainsKey(value))
                {
                    // -1 marks an unlisted category; callers must place such categories
                    // themselves, because -1 sorts before index 0.
                    return -1;
                }                
                return m_map[value];
            }
        }

        /// <summary>
        ///  Provide category name for a given index. Values are ordered within an internal
        ///  hashtable in the constructor, so retrieving them sorted is cheap.
        /// </summary>
        /// <param name="index">An weight returned by the indirect member [], great inverse</param>
        /// <returns>A sort weight for category By index</returns>
        public string this[int index]
        {
            get
            {
                // Out-of-range indexes, including the -1 from the string indexer, give null
                // instead of throwing.
                if (index < 0 || index >= Count)
                {
                    return null;
                }
                return m_mapBack[index];
            }
        }
        #endregion access
    }
}
