/*
 * Reads settings and feed data from XML files. FnReadPreferences copies values from
 * preferences.xml into static ClassOptions fields, choosing each one by the position of its child
 * node and attribute. FnGetMaxDate scans an RSS-style file for the newest item pubDate and records
 * in intArticleCount how many pubDate nodes it saw.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace i_Fetch
{
    public class ClassReadXml
    {
        /// <summary>
        /// pubDate nodes found by the last FnGetMaxDate call, counting ones whose text did not
        /// parse; 0 if the load failed.
        /// </summary>
        public int intArticleCount;
        public ClassReadXml()
        {
        }

        /// <summary>
        /// Each value is taken by position: child 0 or 1 of a section, then attribute 0 to 3 within
        /// it. Reordering elements or attributes in the file therefore assigns values to the wrong
        /// options or makes a conversion fail.
        /// </summary>
        public void FnReadPreferences(string strPath)
        {
            XmlDocument xmlreader = new XmlDocument();
            try
            {
                // A missing or malformed file, a missing section (a null node dereference) or a
                // value that will not convert all end up in the catch below.
                xmlreader.Load(strPath);

                //general nodes
                XmlNode ng = xmlreader.DocumentElement.SelectSingleNode("//general");
                //first child
                ClassOptions.MaxArticles = System.Convert.ToInt16(ng.ChildNodes.Item(0).Attributes.Item(0).Value);
                // Convert.ToInt16 throws OverflowException outside -32768 to 32767; an interval of
                // 40000, for example, is reported as the generic read error.
                ClassOptions.Interval = System.Convert.ToInt16(ng.ChildNodes.Item(0).Attributes.Item(1).Value);
                ClassOptions.IntervalType = ng.ChildNodes.Item(0).Attributes.Item(2).Value;
                //second child
                ClassOptions.booConDelArticles = System.Convert.ToBoolean(ng.ChildNodes.Item(1).Attributes.Item(0).Value);
                ClassOptions.booConDelAll = System.Convert.ToBoolean(ng.ChildNodes.Item(1).Attributes.Item(1).Value);
                ClassOptions.booConDelAllArticles = System.Convert.ToBoolean(ng.ChildNodes.Item(1).Attributes.Item(2).Value);
                ClassOptions.booMark = System.Convert.ToBoolean(ng.ChildNodes.Item(1).Attributes.Item(3).Value);
                
                //browsing nodes
                XmlNode nb = xmlreader.DocumentElement.SelectSingleNode("//browsing");
                //first child
                ClassOptions.booGoDirectToLink = System.Convert.ToBoolean(nb.ChildNodes.Item(0).Attributes.Item(0).Value);
                ClassOptions.booAlwaysGoDirectToLink = System.Convert.ToBoolean(nb.ChildNodes.Item(0).Attributes.Item(1).Value);
                //second child
                ClassOptions.booAutoAlert = System.Convert.ToBoolean(nb.ChildNodes.Item(1).Attributes.Item(0).Value);

                //SystemTray nodes
                XmlNode ns = xmlreader.DocumentElement.SelectSingleNode("//systemTray");
                //first child
                ClassOptions.strSystemTrayApp = ns.ChildNodes.Item(0).Attributes.Item(0).Value;
                ClassOptions.strSystemTrayPopUp = ns.ChildNodes.Item(0).Attributes.Item(1).Value;

                //readUnread Nodes
                XmlNode nr = xmlreader.DocumentElement.SelectSingleNode("//readUnread");
                ClassOptions.shtTimeRdUnrd = System.Convert.ToInt16(nr.ChildNodes.Item(0).Attributes.Item(0).Value);
            }
            catch
            {
                // Every failure gets the same message with no inner exception, and options
                // assigned before the failure keep their new values.
                throw new Exception("Could not read preferences.xml file.");
            }
            finally
            {
                xmlreader = null;
            }
        }

        /// <summary>
        /// Returns the latest parsable pubDate, 1900-01-01 when none parse, or the current time
        /// when the file cannot be loaded. Example: three pubDate nodes, one with unreadable text,
        /// gives intArticleCount 3 and the later of the other two dates.
        /// </summary>
        public DateTime FnGetMaxDate(string strPath)
        {
            // Reset first so that a failed load leaves 0 rather than the previous file's count.
            intArticleCount = 0;
            XmlDocument xmlreader = new XmlDocument();
            try
            {
                // Lower bound: any parsed date later than this replaces it.
                DateTime dtMax = new DateTime(1900, 1, 1);
                DateTime dtOtherDates;

                xmlreader.Load(strPath);
                // The // steps match pubDate at any depth below item, and item at any depth below
                // channel.
                XmlNodeList xnO = xmlreader.DocumentElement.SelectNodes("//channel//item//pubDate");
                intArticleCount = xnO.Count;
                foreach (XmlElement xe in xnO)
                {
                    try
                    {
                        // Parsing uses the current culture; text that fails to parse is skipped by
                        // the empty catch but is still counted.
                        dtOtherDates = System.Convert.ToDateTime(xe.InnerText);
                        if (dtMax < dtOtherDates)
                        {
                            dtMax = dtOtherDates;
                        }
                    }
                    catch { }
                }
                return dtMax;
            }
            catch
            {
                return System.DateTime.Now;
            }
            finally
            {
                xmlreader = null;
            }
        }

    }
}
