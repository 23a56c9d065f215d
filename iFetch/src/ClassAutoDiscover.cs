/*
 * Finds feed links in an mshtml document that is already loaded. The constructor keeps the
 * document, and FnSearchRSS scans the document's serialized HTML line by line for RSS, Atom or RDF
 * MIME types. It returns the href of each matching link tag, followed by a newline.
 */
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
			string strHtml,feedsText;
			string strLine,strTempFeed;
			int  total,j;
			string strls,strFeedUrl;
			int intStrPos,intLastPos;
			int intUrlStart,intHrefPos,intUrlEnd;

			// The markup is split on newline characters, so a tag broken across lines is found
			// only if its "<link", its type and its href sit on the same line.
			strHtml=htm.documentElement.outerHTML;
			char[] cSeparator=new Char[1];
			cSeparator[0]='\n';
			arLine=strHtml.Split(cSeparator);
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
								// The tag start is the last "<link" before the first
								// "application/", and the URL is the text between the first two
								// double quotes after "href=". For example, <link
								// type="application/rss+xml" href="/feed"> yields /feed.
								intLastPos=strTempFeed.IndexOf("application/",StringComparison.OrdinalIgnoreCase);
								strls=strTempFeed.Substring(0,intLastPos);

								intStrPos=strls.LastIndexOf("<link",StringComparison.OrdinalIgnoreCase);
								strFeedUrl=strTempFeed.Substring(intStrPos,strTempFeed.Length-intStrPos);

								intHrefPos=strFeedUrl.IndexOf("href=",StringComparison.OrdinalIgnoreCase);
								if(intHrefPos!=-1)
								{
									intUrlStart=strFeedUrl.IndexOf("\"",intHrefPos);
									intUrlEnd=strFeedUrl.IndexOf("\"",intUrlStart+1);
									strFeedUrl=strFeedUrl.Substring(intUrlStart+1,intUrlEnd-(intUrlStart+1));
									feedsText=feedsText+strFeedUrl+ Environment.NewLine;
									// The search resumes just past the 12 characters of
									// "application/", so further feed links on the same line are
									// also found. A missing href, or no "<link" before the type
									// (Substring then throws), drops the rest of the line.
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
			return feedsText;
		}
	}
}
