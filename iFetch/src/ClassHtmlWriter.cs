/*
 * Writes a feed view as a standalone HTML page built from one three-column table. The constructor
 * creates or overwrites the file. Callers then write the header, optionally a channel image and
 * title block, then either every row of a DataView through FnWriteDataAll or only the first row
 * through FnWriteDataOne, and lastly the footer, which flushes and closes the file. Write errors
 * are printed to the console rather than thrown.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace i_Fetch
{
	public class ClassHtmlWriter
	{
		private FileStream fsHtml;
		private StreamWriter swHtml;
		string strChannelTitle,strChannelLink;
		DateTime dt;

		/// <summary>
		/// FileMode.Create truncates an existing file, and the writer emits UTF-16 text. Any open
		/// failure is rethrown as a plain Exception that carries only the message.
		/// </summary>
		public ClassHtmlWriter(string strSavePath)
		{
			try
			{
				fsHtml=new FileStream(strSavePath,FileMode.Create,FileAccess.Write);
				swHtml=new StreamWriter(fsHtml,Encoding.Unicode);
			}
			catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}

		}

		/// <summary>
		/// Opens html, body and the table that every later call appends rows to; only FnWriteFooter
		/// closes them.
		/// </summary>
		public void FnWriteHeader()
		{
			try
			{

				swHtml.Write("<html><head></head>");
				swHtml.Write("<body><table border='0' cellspacing='0' cellpadding='0'>");
			
			}
			catch(Exception Exc)
			{ 
				Console.WriteLine(Exc.Message);
			}
		}
		/// <summary>
		/// Column 0 is the alt text, column 1 is the link target and column 2 is the image source,
		/// and each is HTML-encoded into its attribute.
		/// </summary>
		public void FnWriteImage(DataRow dr)
		{
			try
			{
				swHtml.Write("<tr><td></td><td align='center'><a href=\"" + WebUtility.HtmlEncode(dr[1].ToString())
					+ "\"><img src=\"" + WebUtility.HtmlEncode(dr[2].ToString()) + "\" alt=\"" + WebUtility.HtmlEncode(dr[0].ToString())
					+ "\" border='0'></a></td><td></td></tr>");
			}
			catch (Exception Exc)
			{ 
				Console.WriteLine(Exc.Message);
			}
		}
		/// <summary>
		/// Column 0 is the channel title, column 1 its description and column 2 its link, and a
		/// null row writes nothing. The description goes in unencoded, so markup in it renders. The
		/// title and link are also kept in strChannelTitle and strChannelLink.
		/// </summary>
		public void FnWriteInnerText(DataRow dr)
		{
			try
			{
				if(dr !=null)
				{
					swHtml.Write("<tr><td width='5%'>&nbsp;</td>"
						 + "<td align='center'><a href=\"" + WebUtility.HtmlEncode(dr[2].ToString())
						 + "\" style = 'font-family: Verdana;font-size: 13pt;font-weight: bold;color: #000033;text-decoration: none;text-transform:uppercase'>"
						 + WebUtility.HtmlEncode(dr[0].ToString())
						 + "</a></td width='5%'>          <td>&nbsp;</td>        </tr>");
					swHtml.Write("<tr><td>&nbsp;</td><td align='center'>" 
						+"<span style = 'font-family: Verdana;font-size: 10pt;font-weight: bold;color: #333333;text-decoration: none'>"+ dr[1].ToString()
						+" <br></span></td><td>&nbsp;</td></tr>");

					strChannelTitle=dr[0].ToString();
					strChannelLink=dr[2].ToString();					
				}
			}
			catch(Exception Exc)
			{ 
				Console.WriteLine(Exc.Message);
			}
		}
		/// <summary>
		/// In each row, column 1 is the title, column 2 the link, column 3 the date, column 4 a
		/// description written as raw markup and column 5 an encoded trailing line. Apostrophes
		/// stored as null characters are restored in the title and link before encoding.
		/// </summary>
		public void FnWriteDataAll(DataView dtV)
		{
			try
			{
				swHtml.Write("<tr><td width='5%'></td><td width='90%'><hr></td><td width='5%'></td></tr>");
				try
				{
					for(int intRow=0;intRow<dtV.Count;intRow++)
					{
						string strLink=ClassFileName.FnIncludeSingleCode(dtV[intRow][2].ToString());						
						swHtml.Write("<tr>         <td>&nbsp;</td>"
							+ "          <td style = 'font-family: Verdana;font-size: 10pt;font-weight: bold;text-decoration: none'><a href=\"" 
							+ WebUtility.HtmlEncode(strLink)  + "\" style = 'font-family: Verdana;font-size: 10pt;font-weight: bold;text-decoration: none'>" 
							+ WebUtility.HtmlEncode(ClassFileName.FnIncludeSingleCode(dtV[intRow][1].ToString()))+ "</a></td>          <td>&nbsp;</td>        </tr>");
						swHtml.Write("<tr>          <td>&nbsp;</td>"
							+"          <td style='font-family: Verdana;font-size: 8pt;font-weight: normal;color: #666666;text-decoration: none'>");
						try
						{
							this.dt=Convert.ToDateTime(dtV[intRow][3]);
							// Only the date part is compared. A match with today prints Today plus
							// the short time, the previous day prints Yesterday plus the short
							// time, and any other date prints the full date and short time. An
							// unconvertible value leaves a blank cell.
							if(dt.Date.ToString()==DateTime.Now.Date.ToString())
							{
								swHtml.Write("Today " + dt.ToString("t"));
							}
							else if(dt.Date.ToString()==DateTime.Now.Date.AddDays(-1).ToString())
							{
								swHtml.Write("Yesterday " + dt.ToString("t"));
							}
							else
							{
								swHtml.Write(dt.ToString("f"));								
							}
						}
						catch
						{
							swHtml.Write(" ");
						}
						swHtml.Write("</td>          <td>&nbsp;</td>        </tr>");
						swHtml.Write ("<tr><td></td><td>&nbsp;</td><td></td></tr>");
						swHtml.Write("<tr>          <td>&nbsp;</td>          <td style='font-family: Verdana;font-size: 10pt;font-weight: normal;color: #333333;text-decoration: none'>" + dtV[intRow][4].ToString()
							+ "</td>          <td>&nbsp;</td>        </tr>");
						swHtml.Write ("<tr><td></td><td><hr></td><td></td></tr>");
						swHtml.Write("<tr><td>&nbsp;</td><td style='font-family: Verdana;font-size: 8pt;font-weight: normal;color: #666666;text-decoration: none' align='right'>" + WebUtility.HtmlEncode(dtV[intRow][5].ToString())
							+ "</td><td> </td>");
					}
				}
				catch(Exception Exc)
				{ 
					Console.WriteLine(Exc.Message);
				}  
			}
			catch(Exception Exc)
			{ 
				Console.WriteLine(Exc.Message);
			}
		}

		/// <summary>
		/// Renders only the first row, in the FnWriteDataAll layout. An empty view throws at dtV[0]
		/// before anything is written, and the exception is caught.
		/// </summary>
		public void FnWriteDataOne(DataView dtV)
		{
			try
			{		
				string strLink=ClassFileName.FnIncludeSingleCode(dtV[0][2].ToString());				swHtml.Write("<tr>         <td width='5%' >&nbsp;</td>"
						+ "          <td width='90%' style='font-family: Verdana;font-size: 10pt;font-weight: bold;text-decoration: none'><a href=\"" 
						+ WebUtility.HtmlEncode(strLink)  + "\"  style='font-family: Verdana;font-size: 10pt;font-weight: bold;text-decoration: none'>" 
						+ WebUtility.HtmlEncode(ClassFileName.FnIncludeSingleCode(dtV[0][1].ToString()))+ "</a></td>          <td>&nbsp;</td width='5%'>        </tr>");
				swHtml.Write("<tr>          <td>&nbsp;</td>"
						+"          <td style='font-family: Verdana;font-size: 8pt;font-weight: normal;color: #666666;text-decoration: none'>");					
				try
				{
					// A null in column 6 leaves the date cell blank; otherwise column 3 is
					// formatted as in FnWriteDataAll.
					if(dtV[0][6]==null)
					{
						swHtml.Write (" ");
					}
					else
					{
						this.dt=Convert.ToDateTime(dtV[0][3]);
						if(dt.Date.ToString()==DateTime.Now.Date.ToString())
						{
							swHtml.Write("Today " + dt.ToString("t"));
						}
						else if(dt.Date.ToString()==DateTime.Now.Date.AddDays(-1).ToString())
						{
							swHtml.Write("Yesterday " + dt.ToString("t"));
						}
						else
						{
							swHtml.Write(dt.ToString("f"));								
						}
					}
				}
				catch
				{
					swHtml.Write(" ");
				}
				swHtml.Write("</td>          <td>&nbsp;</td>        </tr>");
				swHtml.Write ("<tr><td></td><td>&nbsp;</td><td></td></tr>");
				swHtml.Write("<tr>          <td>&nbsp;</td>          <td style='font-family: Verdana;font-size: 10pt;font-weight: normal;color: #333333;text-decoration: none'>" + dtV[0][4].ToString()
						+ "</td>          <td>&nbsp;</td>        </tr>");	 
				swHtml.Write ("<tr><td></td><td><hr></td><td></td></tr>");
				swHtml.Write("<tr><td>&nbsp;</td><td style='font-family: Verdana;font-size: 8pt;font-weight: normal;color: #666666;text-decoration: none' align='right'>" + WebUtility.HtmlEncode(dtV[0][5].ToString())
						+ "</td><td> </td>");					
			}
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}
		}

		/// <summary>
		/// This must be the last call, because closing the writer also closes the file stream and
		/// any later write only prints an error.
		/// </summary>
		public void FnWriteFooter()
		{
			try
			{
				swHtml.Write(" </table></body></html>");
				swHtml.Flush();
				swHtml.Close();
			}
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}
			finally
			{
				fsHtml=null;
			}
			
		}

	}
}
