using System;

namespace Brimerel.MethodEditor.Link.Data
{
    /// <summary>
    /// Bounded instances are parameters for an event.
    /// </summary>
    public class Cfr21EntryArgs : EventArgs
    {
        #region construction
        private Cfr21Entry m_cfr21;

        /// <summary>
        /// The entry is stored before the null check, but the constructor throws, so no instance
        /// with a null entry is ever built.
        /// </summary>
        public Cfr21EntryArgs(Cfr21Entry cfr21)
        {
            m_cfr21 = cfr21;
            if (m_cfr21 == null)
            {
                throw new ArgumentNullException("cfr21");
            }
        }

        #endregion construction


        #region access
        /// <summary>
        /// The entry carried by this event.
        /// </summary>
        public Cfr21Entry Entry
        {
            get { return m_cfr21; }
        }
        #endregion access

    }
}
