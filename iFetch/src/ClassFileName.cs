/*
 * String helpers for stored names and text. They provide a reversible swap between characters that
 * Windows file names reject and escape tokens, and a reversible swap between apostrophes and the
 * null character. A tag stripper also shortens text for display.
 */
using System;

namespace i_Fetch
{
	public class ClassFileName
	{
		public ClassFileName()
		{
		
		}

		/// <summary>
		/// Each of the seven characters becomes a five-character token, and FnDecryptFileName maps
		/// the same tokens back. A group named A/B is therefore stored as the folder A&amp;#F6;B.
		/// </summary>
		public static string FnEncryptFileName(string strFileName)
		{
			strFileName=strFileName.Replace(":","&#C3;");
			strFileName=strFileName.Replace("*","&#S3;");
			strFileName=strFileName.Replace("\\","&#B6;");
			strFileName=strFileName.Replace("/","&#F6;");
			strFileName=strFileName.Replace("?","&#Q6;");
			strFileName=strFileName.Replace("\"","&#K6;");
			strFileName=strFileName.Replace("|","&#D6;");
			return strFileName;
		}

		public static string FnDecryptFileName(string strFileName)
		{
			strFileName=strFileName.Replace("&#C3;",":");
			strFileName=strFileName.Replace("&#S3;","*");
			strFileName=strFileName.Replace("&#B6;","\\");
			strFileName=strFileName.Replace("&#F6;","/");
			strFileName=strFileName.Replace("&#Q6;","?");
			strFileName=strFileName.Replace("&#K6;","\"");
			strFileName=strFileName.Replace("&#D6;","|");
			return strFileName;
		}

		/// <summary>
		/// A null input throws inside Replace, which is caught, so null is returned.
		/// FnIncludeSingleCode reverses the swap in the same way.
		/// </summary>
		public static string FnRemoveSingleCode(string strName)
		{
			string strReturn="";
			try
			{
				strReturn=strName.Replace('\'','\0');
			}
			catch
			{
				strReturn=strName;
			}
			return strReturn;
		}

		public static string FnIncludeSingleCode(string strName)
		{
			string strReturn="";
			try
			{
				strReturn=strName.Replace('\0','\'');
			}
			catch
			{
				strReturn=strName;
			}
			return strReturn;
		}

		private static string FnLimitText(string strDes)
		{
			// Text over 230 characters keeps its first 230 plus "...", so 300 characters become
			// 233 before trimming.
			if(strDes.Length>230)
			{
				return (strDes.Substring(0,230) +"...").Trim();
			}
			else
			{
				return strDes.Trim();
			}
		}

		public static string FnRemoveHTML(string strText)
		{
			try
			{
				System.Text.RegularExpressions.Regex regex1 = new System.Text.RegularExpressions.Regex(@"<[^>]*>");

				strText=regex1.Replace(strText, "");
				strText=strText.Replace("&nbsp;"," ");
				strText=FnLimitText(strText);
			}
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}

			return strText;
		}
	

	}
}
