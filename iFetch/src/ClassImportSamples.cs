/*
 * Seeds group folders from the OPML file sampleOpml.opml, which is read from the current
 * directory. The constructor reads the file's outlines into an in-memory table of channel, group
 * and link rows. FnMakeData then adds each row to summary.xml in its group's folder under
 * ClassInit.strGroupPath. An error in one outline or one row is printed and skipped, so the rest
 * still import.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;


namespace i_Fetch
{
	public class ClassImportSamples
	{
		private XmlDocument xDoc;
		private ClassWriteXml classWriteXml=new ClassWriteXml();
		private DataSet dsOpml=new DataSet();
		public ClassImportSamples()
		{
			try
			{
				FnInitDataSet();

				string strOpmlTitle="";
				xDoc=new XmlDocument();
				// With no resolver set, the loader fetches no external DTDs or entities named in
				// the file.
				xDoc.XmlResolver=null;
				xDoc.Load("sampleOpml.opml");

				XmlNode xmlHeadNode=xDoc.DocumentElement.SelectSingleNode("//head");
				if(xmlHeadNode!=null)
				{
					foreach(XmlElement xmlOpmlElm in xmlHeadNode)
					{
						if(xmlOpmlElm.Name.ToLower()=="title")
						{
							strOpmlTitle=xmlOpmlElm.InnerText;
						}
					}
				}
				//release head node
				xmlHeadNode=null;


				XmlNodeList xmlOutlinesNodeList=xDoc.DocumentElement.SelectNodes("//outline");
				foreach(XmlElement xmlOutlinesElm in xmlOutlinesNodeList)
				{
					try
					{
						// Outlines with at most one attribute, such as a bare <outline
						// text="News">, are skipped. A kept outline takes its parent's title as
						// its group, or the head title if the parent has none. A missing title or
						// xmlUrl throws and drops only that outline.
						if(xmlOutlinesElm.Attributes.Count>1)
						{
							DataRow dr=dsOpml.Tables[0].NewRow();
							dr[0]=xmlOutlinesElm.Attributes["title"].Value;
							if(xmlOutlinesElm.ParentNode.Attributes["title"]==null)
							{
								dr[1]=strOpmlTitle;
							}
							else
							{
								dr[1]=xmlOutlinesElm.ParentNode.Attributes["title"].Value;
							}
							dr[2]=xmlOutlinesElm.Attributes["xmlUrl"].Value;
							dsOpml.Tables[0].Rows.Add(dr);
						}
					}
					catch(Exception Exc)
					{
						Console.WriteLine(Exc.Message);
					}
	
				}
				//release outlines node list
				xmlOutlinesNodeList=null;
			}
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}
			xDoc=null;
			//Make the data.....
			FnMakeData();
		}

		private void FnInitDataSet()
		{
			try
			{
				DataTable dt=new DataTable("items");
				DataColumn cTitle=new DataColumn("channel",Type.GetType("System.String"));
				DataColumn cGroup=new DataColumn("group",Type.GetType("System.String"));
				DataColumn cLink=new DataColumn("link",Type.GetType("System.String"));
				dt.Columns.Add(cTitle);
				dt.Columns.Add(cGroup);
				dt.Columns.Add(cLink);

				dsOpml.Tables.Add(dt);
			}
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}
		}

		private void FnMakeData()
		{
			try
			{
				for(int intRow=0;intRow<dsOpml.Tables[0].Rows.Count;intRow++)
				{
					try
					{
						string strEncGroupName=ClassFileName.FnEncryptFileName(dsOpml.Tables[0].Rows[intRow][1].ToString());
						// The group name is escaped with FnEncryptFileName to form the folder
						// name. A new folder first gets summary.xml from FnCreateSummary so that
						// the Load below finds a file, and each channel is then added and saved on
						// its own.
						string strGPath=ClassInit.strGroupPath+"\\"+strEncGroupName;
						if(!Directory.Exists(strGPath))
						{
							Directory.CreateDirectory(strGPath);
							classWriteXml.FnCreateSummary(strGPath+"\\summary.xml");
						}
						xDoc=new XmlDocument();
						xDoc.XmlResolver=null;
						xDoc.Load(strGPath+"\\summary.xml");
						classWriteXml.FnAddChannelToSummary(xDoc,dsOpml.Tables[0].Rows[intRow][0].ToString(),dsOpml.Tables[0].Rows[intRow][2].ToString());
						xDoc.Save(strGPath+"\\summary.xml");
						xDoc=null;
					}
					catch(Exception Exc)
					{
						Console.WriteLine(Exc.Message);
					}
				}
			}
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}
		}
	}
}
