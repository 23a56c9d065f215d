/*
 * Holds the scheduling data for one channel: its title, its group title, an interval amount with a
 * separate interval-type string, the time it was last updated and its channel index. The
 * constructor takes all six values in order, and no value is checked or converted. Nothing in the
 * class computes a schedule from these values.
 */
namespace i_Fetch
{
    using System;

    public class ClassInterval
    {
        private string strChannelTitle;
        private string strGroupTitle;
        /// <summary>
        /// Only the number is stored here, and its unit is kept as the separate string in
        /// strIntervalType.
        /// </summary>
        private int intInterval;
        private string strIntervalType;
        private DateTime dtLastUpdate;
        private int intChIndex;

        // ctor
        public ClassInterval(string strChannelTitle, string strGroupTitle, int intInterval, string strIntervalType, DateTime dtLastUpdate, int intChIndex)
        {
            this.strChannelTitle = strChannelTitle;
            this.strGroupTitle = strGroupTitle;
            this.intInterval = intInterval;
            this.strIntervalType = strIntervalType;
            this.dtLastUpdate = dtLastUpdate;
            this.intChIndex = intChIndex;
        }

        #region PROPERTIES

        /// <summary>
        /// Each of the six properties has a setter as well as a getter, despite the Get prefix, so
        /// any value can be changed after construction.
        /// </summary>
        public string GetChannelTitle
        {
            get { return this.strChannelTitle; }
            set { this.strChannelTitle = value; }
        }
        public string GetGroupTitle
        {
            get { return this.strGroupTitle; }
            set { this.strGroupTitle = value; }
        }
        public int GetInterval
        {
            get { return this.intInterval; }
            set { this.intInterval = value; }
        }
        public string GetIntervalType
        {
            get { return this.strIntervalType; }
            set { this.strIntervalType = value; }
        }
        public DateTime GetLastUpdatedDate
        {
            get { return this.dtLastUpdate; }
            set { this.dtLastUpdate = value; }
        }
        public int GetChannelIndex
        {
            get { return this.intChIndex; }
            set { this.intChIndex = value; }
        }

        #endregion PROPERTIES
    }
}
