using System;
using mshtml;

namespace i_Fetch
{
	public class ClassAutoDiscover
	{	
		private HTMLDocument htm;
		public ClassAutoDiscover(HTMLDocument htm)
		{
			try
			{
				this.htm=htm;
			}
			catch
			{
				throw new Exception("Initialization failed !");
			}
		}

		internal string FnSearchRSS()
		{
			//Pulling RSS now
			string[] arLine;
			string s,feedsText;
			string strLine,strTempFeed;
			int  total,j;
			string strls,strFeedUrl;
			int intStrPos,intLastPos;
			string sReturn;
			int count,sF,lF;

			s=htm.documentElement.outerHTML;
			char[] c=new Char[1];
			c[0]='\n';
			arLine=s.Split(c);
			strLine="";
			feedsText="";
			total=0;

			try
			{
				for(j=0;j<arLine.Length;j++)
				{
					strLine=arLine[j];
					while(strLine!="")
					{
						if(strLine.IndexOf("application/rss+xml",StringComparison.OrdinalIgnoreCase)!=-1||strLine.IndexOf("application/atom+xml",StringComparison.OrdinalIgnoreCase)!=-1||strLine.IndexOf("application/rdf+xml",StringComparison.OrdinalIgnoreCase)!=-1)
						{
							strTempFeed=strLine.Replace("\\"," ");
							try
							{
								intLastPos=strTempFeed.IndexOf("application/",StringComparison.OrdinalIgnoreCase);
								strls=strTempFeed.Substring(0,intLastPos);

								intStrPos=strls.LastIndexOf("<link",StringComparison.OrdinalIgnoreCase);
								strFeedUrl=strTempFeed.Substring(intStrPos,strTempFeed.Length-intStrPos);

								sF=strFeedUrl.IndexOf("href=",StringComparison.OrdinalIgnoreCase);
								if(sF!=-1)
								{
									count=strFeedUrl.IndexOf("\"",sF);
									lF=strFeedUrl.IndexOf("\"",count+1);
									strFeedUrl.IndexOf(">",lF);
									strFeedUrl=strFeedUrl.Substring(count+1,lF-(count+1));
									feedsText=feedsText+strFeedUrl+ Environment.NewLine;
									strLine=strTempFeed.Substring(intLastPos+12,strTempFeed.Length-(intLastPos+12));
									total++;
								}
								else
								{
									strLine="";
								}
							}
							catch(Exception Exc)
							{
								Console.WriteLine(Exc.Message);
								strLine="";
							}
						}
						else
						{
							strLine="";
						}
					}
				}
			}
			catch(Exception Exc)
			{ 
				Console.WriteLine(Exc.Message);
			}
			sReturn=feedsText;
			return sReturn;
		}
	}
}
