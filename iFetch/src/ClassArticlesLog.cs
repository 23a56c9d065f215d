/*
 * Holds one log entry that pairs a group name, a channel name, an article string and an update
 * time. All four are set only by the constructor and read back through get-only properties.
 */
using System;

namespace i_Fetch
{
	public class ClassArticlesLog
	{
		private string strGroupName;
		private string strChannelName;
		private string strArticles;
		private DateTime dtUpdate;

		public ClassArticlesLog(string strGroupName,string strChannelName,string strArticles,DateTime dtUpdate)
		{
			this.strGroupName=strGroupName;
			this.strChannelName=strChannelName;
			this.strArticles=strArticles;
			this.dtUpdate=dtUpdate;
		}

		public string GroupName
		{
			get{return strGroupName;}
		}
		public string ChannelName
		{
			get{return strChannelName;}
		}
		public string Articles
		{
			get{return strArticles;}
		}
		public DateTime UpdationTime
		{
			get{return dtUpdate;}
		}
	}
}
