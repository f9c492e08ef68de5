/*
 * Holds a user's id, name, description and state as a plain serializable record. Each virtual
 * property reads and writes its own backing field without checks, so any value, including null or
 * a negative id, is kept as given.
 */
using System;

namespace Solravio.Model
{
    /// <summary>
    /// This object represents the properties and methods of a UserInfo.
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        #region constructor
        /// <summary>
        /// Sets id to 0 and all three strings to null, the same values the fields would have by
        /// default.
        /// </summary>
        public UserInfo()
        {
            this.m_Id = 0;
            this.m_Name = null;
            this.m_Description = null;
            this.m_State = null;
        }

        #endregion

        #region property

        private int m_Id;

        public virtual int Id
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        private string m_Name;

        public virtual string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        private string m_Description;

        public virtual string Description
        {
            get { return this.m_Description; }
            set { this.m_Description = value; }
        }

        /// <summary>
        /// State is free text, and nothing here limits which values it may hold.
        /// </summary>
        private string m_State;

        public virtual string State
        {
            get { return this.m_State; }
            set { this.m_State = value; }
        }
        #endregion
    }
}
