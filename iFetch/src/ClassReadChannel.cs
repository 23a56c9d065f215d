/*
 * Reads a syndication feed in RSS, Atom or RDF form, merges its unseen articles into a local
 * channel XML file, updates the group's summary.xml, downloads the site's favicon, and copies
 * newly written articles that match keyword watches into watch files. All of the work happens
 * during construction. A constructor prepares xDoc and, when updating, the local copy and its
 * latest date and count, then hands off to FnCallFromConstructor. That method picks a reader by
 * root element and skips reading when the channel date is not newer than objMaster. Each reader
 * fills dsItems, FnPopulateArticles writes the newest rows and records them in dsReturnAdded, and
 * FnGetArticlesInWatch filters that set; callers read intArticleCount and dsReturnAdded
 * afterwards.
 */
using System;
using System.Xml;
using System.IO;
using System.Data;

namespace i_Fetch
{
    public class ClassReadChannel
    {
        /// <summary>
        /// Feed document being parsed. The readers null it when they finish, and
        /// FnGetArticlesInWatch then reuses the same field for the watch summary document.
        /// </summary>
        XmlDocument xDoc;
        /// <summary>
        /// Folder of the channel's group; summary.xml and the favicons subfolder are built from it
        /// with a backslash separator.
        /// </summary>
        string strGroupPath;
        /// <summary>
        /// Upper bound on the articles FnPopulateArticles takes from one feed read and, when
        /// updating, on the total kept in the local file.
        /// </summary>
        int intMaxArticles;
        /// <summary>
        /// Articles written to the local file in this run. The readers and FnPopulateArticles reset
        /// it to 0, and FnUpdateSummaryDate reports it.
        /// </summary>
        public int intArticleCount;
        string strChannelName, strPath;
        /// <summary>
        /// Feed articles that were not found in the local file, rebuilt by FnInitDataSet at the
        /// start of each read; its column order matches the positional indexes used throughout.
        /// </summary>
        DataSet dsItems;
        /// <summary>
        /// Rows actually written in this run, created by FnPopulateArticles. It stays null when
        /// that method is never reached, and FnGetArticlesInWatch then does nothing.
        /// </summary>
        public DataSet dsReturnAdded;
        ClassWriteXml classWrite = new ClassWriteXml();
        /// <summary>
        /// True when built from an already loaded document, where every kept row is written. False
        /// when updating, where the row's date and the current count decide what is written.
        /// </summary>
        bool booActionCreate;
        /// <summary>
        /// Latest article date already in the local file. It keeps the default DateTime.MinValue
        /// when creating or when the local file could not be loaded, so every dated row counts as
        /// newer.
        /// </summary>
        DateTime dtMaxArticle = new DateTime();
        /// <summary>
        /// Number of articles already in the local file before this run, used with intArticleCount
        /// to hold the file at intMaxArticles.
        /// </summary>
        int intArticleCurrentCount;

        /// <summary>
        /// Builds a new channel from a document the caller already loaded. A null local document is
        /// passed on, and the readers only touch it when a file already exists at strPath.
        /// </summary>
        public ClassReadChannel(XmlDocument xDoc, string strPath, string strChannelName, int intMaxArticles, object objMaster, string strGroupPath)
        {
            this.xDoc = xDoc;
            this.intMaxArticles = intMaxArticles;
            this.strChannelName = strChannelName;
            this.strPath = strPath;
            this.strGroupPath = strGroupPath;
            // Create mode makes FnPopulateArticles write each kept row without comparing it to
            // dtMaxArticle.
            booActionCreate = true;
            FnCallFromConstructor(objMaster, strGroupPath, null);
        }

        /// <summary>
        /// Update path: loads the feed from strChannelUrl, then loads the existing local copy at
        /// strPath before parsing.
        /// </summary>
        public ClassReadChannel(string strPath, string strChannelUrl, string strChannelName, int intMaxArticles, object objMaster, string strGroupPath)
        {
            this.intMaxArticles = intMaxArticles;
            this.strChannelName = strChannelName;
            this.strPath = strPath;
            this.strGroupPath = strGroupPath;

            booActionCreate = false;

            xDoc = new XmlDocument();
            // With a null resolver, external resources that the feed references are not resolved
            // while loading.
            xDoc.XmlResolver = null;
            try
            {
                xDoc.Load(strChannelUrl);
            }
            catch(XmlException)
            {
                xDoc = null;
                Console.WriteLine("Invalid Xml File");
                FnUpdateSummaryDate();
                return;
            }
            catch(Exception e)
            {
                xDoc = null;
                Console.WriteLine("Could not load the xml file for updation.");
                return;
            }

            // The local copy is needed so that feed items already stored in it can be skipped.
            XmlDocument xDocLocal = new XmlDocument();
            try
            {
                xDocLocal.Load(strPath);
            }
            catch
            {
                FnCallFromConstructor(null, strGroupPath, null);
                return;
            }
            // The count is read from the same ClassReadXml instance after FnGetMaxDate has been
            // called with strPath.
            ClassReadXml crXml = new ClassReadXml();
            dtMaxArticle = crXml.FnGetMaxDate(strPath);
            intArticleCurrentCount = crXml.intArticleCount;
            crXml = null;

            // Passing objMaster lets FnCallFromConstructor skip reading when the channel has not
            // changed since that date.
            FnCallFromConstructor(objMaster, strGroupPath, xDocLocal);
        }

        /// <summary>
        /// Dispatches on the lowercased qualified name of the root element: "rss", "feed" or
        /// "rdf:rdf". A root with any other name reads nothing and only refreshes the summary. Each
        /// branch first extracts a channel date, then reads the feed only if that date is later
        /// than objMaster, or if either value is null. Any exception, including one from a null
        /// xDoc, is printed and returns before the summary update at the end.
        /// </summary>
        private void FnCallFromConstructor(object objMaster, string strGroupPath, XmlDocument xDocLocal)
        {
            try
            {
                if (xDoc.DocumentElement.Name.ToLower() == "rss")
                {
                    object objChannelPubDate = null;

                    // Both queries return the first match in document order anywhere in the feed.
                    // lastBuildDate is consulted only when the feed has no pubDate element at all.
                    XmlNode xNode_source = xDoc.DocumentElement.SelectSingleNode("//pubDate");
                    XmlNode xNode_source2 = xDoc.DocumentElement.SelectSingleNode("//lastBuildDate");
                    if (xNode_source != null)
                    {
                        // The date counts only when that first pubDate is a direct child of
                        // channel; otherwise objChannelPubDate stays null and the feed is read
                        // without a date gate.
                        if (xNode_source.ParentNode.Name == "channel")
                        {
                            try
                            {
                                objChannelPubDate = Convert.ToDateTime(xNode_source.InnerText);
                            }
                            catch
                            {
                                // An unparseable date becomes the current time, which normally
                                // passes the comparison below, so the feed is read.
                                objChannelPubDate = System.DateTime.Now;
                            }
                        }
                    }
                    else if (xNode_source2 != null && xNode_source2.ParentNode.Name == "channel")
                    {
                        try
                        {
                            objChannelPubDate = Convert.ToDateTime(xNode_source2.InnerText);
                        }
                        catch
                        {
                            objChannelPubDate = System.DateTime.Now;
                        }
                    }

                    // For example, a channel dated 14:00 against an objMaster of 13:00 is read,
                    // while 13:00 against 13:00 only refreshes the summary. That summary call is
                    // followed by another one at the end of this method.
                    if (objMaster != null && objChannelPubDate != null)
                    {
                        if (Convert.ToDateTime(objChannelPubDate) > Convert.ToDateTime(objMaster))
                        {
                            // The channel date is passed on so that FnReadRss can stamp the local
                            // file with it; null means the current time is used.
                            FnReadRss(xDocLocal, ref objChannelPubDate);
                        }
                        else
                        {
                            FnUpdateSummaryDate();
                        }
                    }
                    else
                    {
                        FnReadRss(xDocLocal, ref objChannelPubDate);
                    }
                }
                else if (xDoc.DocumentElement.Name.ToLower() == "feed")
                {
                    object objChannelPubDate;
                    objChannelPubDate = null;
                    // Every child of the root is cast to XmlElement, so a comment or processing
                    // instruction there raises InvalidCastException, which the outer catch
                    // reports. When several modified elements exist, the last one wins.
                    foreach (XmlElement xe in xDoc.DocumentElement.ChildNodes)
                    {
                        switch (xe.Name.ToLower())
                        {
                            case "modified":
                                try
                                {
                                    objChannelPubDate = Convert.ToDateTime(xe.InnerText);
                                }
                                catch
                                {
                                    objChannelPubDate = System.DateTime.Now;
                                }
                                break;
                        }
                    }
                    if (objMaster != null && objChannelPubDate != null)
                    {
                        if (Convert.ToDateTime(objChannelPubDate) > Convert.ToDateTime(objMaster))
                        {
                            FnReadAtom(xDocLocal);
                        }
                        else
                        {
                            FnUpdateSummaryDate();
                        }
                    }
                    else
                    {
                        FnReadAtom(xDocLocal);
                    }
                }
                else if (xDoc.DocumentElement.Name.ToLower() == "rdf:rdf")
                {
                    object objChannelPubDate;
                    objChannelPubDate = null;
                    // Only the children of the root's first child are scanned. This expects the
                    // channel element to come first, with its date named using the dc prefix.
                    foreach (XmlElement xe in xDoc.DocumentElement.FirstChild)
                    {
                        switch (xe.Name.ToLower())
                        {
                            case "dc:date":
                                try
                                {
                                    objChannelPubDate = Convert.ToDateTime(xe.InnerText);
                                }
                                catch
                                {
                                    objChannelPubDate = System.DateTime.Now;
                                }
                                break;
                        }
                    }
                    if (objMaster != null && objChannelPubDate != null)
                    {
                        if (Convert.ToDateTime(objChannelPubDate) > Convert.ToDateTime(objMaster))
                        {
                            FnReadRdf(xDocLocal);
                        }
                        else
                        {
                            FnUpdateSummaryDate();
                        }
                    }
                    else
                    {
                        FnReadRdf(xDocLocal);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }
            // Runs after every recognised or unrecognised root that didn't throw, recording
            // whatever intArticleCount the reader left, which is 0 when nothing was written.
            FnUpdateSummaryDate();
        }

        /// <summary>
        /// Records this channel's article count in the group's summary.xml under the channel name
        /// passed through FnRemoveSingleCode. Failures are printed and otherwise ignored.
        /// </summary>
        private void FnUpdateSummaryDate()
        {
            try
            {
                classWrite.FnUpdateXmlSummary(strGroupPath + "\\summary.xml", intArticleCount, ClassFileName.FnRemoveSingleCode(strChannelName));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Parses an RSS document in three guarded stages: channel header and image, then items
        /// merged into the local file, then the favicon, followed by the watch matching. A failure
        /// in the header stage returns before anything is written. Failures in later stages are
        /// printed and the next stage still runs. objCurrent supplies the channel date for the
        /// written file.
        /// </summary>
        private void FnReadRss(XmlDocument xDocLocal, ref object objCurrent) 
        {
            intArticleCount = 0; 
            // Channel slots 0 to 2 hold title, link and description. Slot 1 also provides the host
            // for the favicon.
            string[] strChannelElements = new string[4] { "", "", "", "" };//strTitle : 0, strLink : 1, strDescription : 2
            // Item slots are 0 title, 1 link, 2 description, 3 author, 4 category and 6 source;
            // FnGetDataInDataSet maps them to table columns.
            string[] strItemElements = new string[7] { "", "", "", "", "", "", "" };//strTitle : 0,
            string[] strImageElements = new string[5] { "", "", "", "", "" };//strImageTitle : 0, strImageLink : 1, strImageUrl : 2, strImageWidth : 3, strImageHeight : 4
            XmlNodeList xNodeList_items;
            XmlNode xNode_source;
            object objDate = null, objCurrentTemp = null;

            try
            {
                // Each query takes the first match anywhere in the document, which is the
                // channel's own element when it comes before the image and items.
                xNode_source = xDoc.DocumentElement.SelectSingleNode("//title");
                if (xNode_source != null)
                {
                    strChannelElements[0] = xNode_source.InnerText;
                }
                xNode_source = xDoc.DocumentElement.SelectSingleNode("//link");
                if (xNode_source != null)
                {
                    strChannelElements[1] = xNode_source.InnerText;
                }
                
                xNode_source = xDoc.DocumentElement.SelectSingleNode("//description");
                if (xNode_source != null)
                {
                    strChannelElements[2] = xNode_source.InnerText;
                }
                
                // A missing channel date falls back to the current time for the file stamp.
                if (objCurrent == null)
                {
                    objCurrentTemp = System.DateTime.Now;
                }
                else
                {
                    objCurrentTemp = (DateTime)objCurrent;
                }

                xNode_source = xDoc.DocumentElement.SelectSingleNode("//image");
                if (xNode_source != null)
                {
                    // Image children are matched by lowercased name; unmatched children leave
                    // their slots empty.
                    foreach (XmlElement xe in xNode_source)
                    {
                        switch (xe.Name.ToLower())
                        {
                            case "title":
                                strImageElements[0] = xe.InnerText;
                                break;
                            case "link":
                                strImageElements[1] = xe.InnerText;
                                break;
                            case "url":
                                strImageElements[2] = xe.InnerText;
                                break;
                            case "width":
                                strImageElements[3] = xe.InnerText;
                                break;
                            case "height":
                                strImageElements[4] = xe.InnerText;
                                break;
                        }
                    }
                }
                xNode_source = null;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }


            try
            {
                // A fresh table per read means that only this feed's unseen items reach
                // FnPopulateArticles.
                FnInitDataSet();

                xNodeList_items = xDoc.DocumentElement.SelectNodes("//item");

                foreach (XmlNode node_item in xNodeList_items) 
                {
                    // Date and slots are reset for every item so that values from the previous
                    // item cannot leak into one that lacks the element; an item with no pubDate is
                    // dated now.
                    objDate = System.DateTime.Now;
                    for (int i = 0; i < 7; i++)
                    {
                        strItemElements[i] = "";
                    }
                    foreach (XmlNode node_child in node_item)
                    {
                        if (node_child.Name.ToLower() == "title") { strItemElements[0] = node_child.InnerText; 
                            //because title may have line breaks and tabs though the using xmldocument
                            //to prevnt that the following lines are used
                            char cReplacer;
                            cReplacer = ' ';
                            string strTitle = strItemElements[0];
                            // Each control character, such as a tab or line break, becomes a space
                            // before trimming. For example, "\n  Breaking\tNews \n" becomes "
                            // Breaking News  " and then "Breaking News".
                            foreach(char c in strTitle)
                            {
                                if (Char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.Control)
                                {
                                    strItemElements[0] = strItemElements[0].Replace(c, cReplacer);
                                }
                            }
                            strItemElements[0] = strItemElements[0].Trim();
                            strItemElements[0] = ClassFileName.FnRemoveSingleCode(strItemElements[0]);
                        }
                        else if (node_child.Name.ToLower() == "link") { strItemElements[1] = ClassFileName.FnRemoveSingleCode(node_child.InnerText); }
                        else if (node_child.Name.ToLower() == "description") { strItemElements[2] = node_child.InnerText; }
                        else if (node_child.Name.ToLower() == "author") { strItemElements[3] = node_child.InnerText; }
                        else if (node_child.Name.ToLower() == "category") { strItemElements[4] = node_child.InnerText; }
                        else if (node_child.Name.ToLower() == "pubdate")
                        {
                            try
                            {                               
                                objDate = Convert.ToDateTime(node_child.InnerText);
                                
                            }
                            catch 
                            {
                                objDate = System.DateTime.Now;
                            }
                        }
                        else if (node_child.Name == "source") { strItemElements[6] = node_child.InnerText; }
                    }

                    // Items without their own source are attributed to the channel title.
                    if (strItemElements[6] == "")
                    {
                        strItemElements[6] = strChannelElements[0];
                    }

                    // Without a local file every item is new. Otherwise an item is added only when
                    // the local file has no item with the same title and none with the same link,
                    // so a match on either one skips the item.
                    if (File.Exists(strPath) == false)
                    {
                        FnGetDataInDataSet(ref strItemElements, objDate);
                    }
                    else
                    {
                        XmlNode xNode_titleLinkArtticle1 = xDocLocal.DocumentElement.SelectSingleNode("//item[title='" + strItemElements[0] + "']");
                        XmlNode xNode_titleLinkArtticle2 = xDocLocal.DocumentElement.SelectSingleNode("//item[link='" + strItemElements[1] + "']");
                        if (xNode_titleLinkArtticle1 == null && xNode_titleLinkArtticle2 == null)
                        {
                            FnGetDataInDataSet(ref strItemElements, objDate);
                        }
                    }


                }

                xDocLocal = null;

                // The writer either creates or updates the file at strPath. FnPopulateArticles
                // must run afterwards because it reloads that file to append articles.
                if (File.Exists(strPath) == false)
                {
                    classWrite.FnCreateiFetchChannelXml(strPath, ref strChannelElements, ref strImageElements, objCurrentTemp);
                    FnPopulateArticles();
                }
                else
                {
                    classWrite.FnUpdateiFetchChannelXml(strPath, ref strChannelElements, ref strImageElements, objCurrentTemp);
                    FnPopulateArticles();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                // The icon is stored per channel under the group's favicons folder, named from
                // FnEncryptFileName of the channel name. This runs even when the item stage
                // failed.
                string strIconDirectory = strGroupPath + "\\favicons";
                if (!Directory.Exists(strIconDirectory))
                {
                    Directory.CreateDirectory(strIconDirectory);
                }
                string strIconPath = FnGetIconPath(strChannelElements[1]);
                System.Net.WebClient wClient = new System.Net.WebClient();
                wClient.DownloadFile("http://" + strIconPath + "/favicon.ico", strIconDirectory + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico");
            }
            catch
            {
                Console.WriteLine("Could not download the channel's favicon");
            }

            xNodeList_items = null;
            strChannelElements = null;
            strItemElements = null;
            objCurrentTemp = null;
            objDate = null;
            // xDoc is cleared here because FnGetArticlesInWatch reloads that field with the watch
            // summary.
            xDoc = null;
            try
            {
                // Watch matching works on dsReturnAdded, so it only sees the articles written in
                // this run.
                FnGetArticlesInWatch();
            }
            catch
            {
                Console.WriteLine("Unable to get the articles in watch");
            }
        }

        /// <summary>
        /// Parses an Atom document in the same three stages as FnReadRss. Channel data comes from
        /// the root's direct children, and the channel date always starts as the current time
        /// unless a modified element parses.
        /// </summary>
        private void FnReadAtom(XmlDocument xDocLocal)
        {
            intArticleCount = 0;
            XmlNodeList xNodeList_items;
            string[] strChannelElements = new string[4] { "", "", "", "" };
            string[] strItemElements = new string[7] { "", "", "", "", "", "", "" };
            string[] strImageElements = new string[5] { "", "", "", "", "" };
            object objDate = null, objCurrent = null;

            objCurrent = System.DateTime.Now;

            try
            {
                // A link title attribute overwrites the title element when it comes later in
                // document order. The last link carrying href sets the channel link.
                foreach (XmlElement xe2 in xDoc.DocumentElement.ChildNodes)
                {
                    switch (xe2.Name.ToLower())
                    {
                        case "title":
                            strChannelElements[0] = xe2.InnerText;
                            break;
                        case "link":
                            if (xe2.Attributes["href"] != null)
                            {
                                strChannelElements[1] = xe2.Attributes["href"].Value;
                            }
                            if (xe2.Attributes["title"] != null)
                            {
                                strChannelElements[0] = xe2.Attributes["title"].Value;
                            }
                            break;
                        case "modified":
                            try
                            {
                                objCurrent = Convert.ToDateTime(xe2.InnerText);
                            }
                            catch
                            {
                                objCurrent = System.DateTime.Now;
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }

            try
            {
                FnInitDataSet();
                // Matches elements named exactly entry at any depth, so prefixed entries are not
                // collected.
                xNodeList_items = xDoc.DocumentElement.GetElementsByTagName("entry");

                foreach (XmlNode node_item in xNodeList_items)
                {
                    // Only a created child sets the entry date; otherwise the entry is dated now.
                    objDate = System.DateTime.Now;
                    for (int i = 0; i < 7; i++)
                    {
                        strItemElements[i] = "";
                    }
                    foreach (XmlNode node_child in node_item)
                    {
                        switch (node_child.Name.ToLower())
                        {
                            case "title":
                                strItemElements[0] = node_child.InnerText;
                                //because title may have line breaks and tabs though the using xmldocument
                                //to prevnt that the following lines are used
                                char cReplacer;
                                cReplacer = ' ';
                                string strTitle = strItemElements[0];
                                foreach (char c in strTitle)
                                {
                                    if (Char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.Control)
                                    {
                                        strItemElements[0] = strItemElements[0].Replace(c, cReplacer);
                                    }
                                }
                                strItemElements[0] = strItemElements[0].Trim();
                                strItemElements[0] = ClassFileName.FnRemoveSingleCode(strItemElements[0]);
                                break;
                            case "link":
                                if (node_child.Attributes["href"] != null)
                                {
                                    strItemElements[1] = ClassFileName.FnRemoveSingleCode(node_child.Attributes["href"].Value);
                                }
                                // A link title attribute replaces the entry title and goes through
                                // the same control-character cleanup.
                                if (node_child.Attributes["title"] != null)
                                {
                                    strItemElements[0] = node_child.Attributes["title"].Value;
                                    //because title may have line breaks and tabs though the using xmldocument
                                    //to prevnt that the following lines are used
                                    char cReplacer1;
                                    cReplacer1 = ' ';
                                    string strTitle1 = strItemElements[0];
                                    foreach (char c in strTitle1)
                                    {
                                        if (Char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.Control)
                                        {
                                            strItemElements[0] = strItemElements[0].Replace(c, cReplacer1);
                                        }
                                    }
                                    strItemElements[0] = strItemElements[0].Trim();
                                    strItemElements[0] = ClassFileName.FnRemoveSingleCode(strItemElements[0]);
                                }
                                break;
                            case "content":
                                strItemElements[2] = node_child.InnerText;
                                break;
                            case "author":
                                // Only the author's name child is kept; the last one found wins.
                                foreach (XmlNode node_child1 in node_child.ChildNodes)
                                {
                                    if (node_child1.Name == "name")
                                    {
                                        strItemElements[3] = node_child1.InnerText;
                                    }
                                }
                                break;
                            case "category":
                                strItemElements[4] = node_child.InnerText;
                                break;
                            case "created":
                                try
                                {
                                    objDate = Convert.ToDateTime(node_child.InnerText);
                                }
                                catch
                                {
                                    objDate = System.DateTime.Now;
                                }
                                break;
                            case "source":
                                strItemElements[6] = node_child.InnerText;
                                break;
                        }
                    }

                    if (strItemElements[6] == "")
                    {
                        strItemElements[6] = strChannelElements[0];
                    }
                    // Entries are checked against the local file's item elements, because the
                    // local file uses the item, title and link layout whatever the source format.
                    if (File.Exists(strPath) == false)
                    {
                        FnGetDataInDataSet(ref strItemElements, objDate);
                    }
                    else
                    {
                        XmlNode xNode_titleLinkArtticle1 = xDocLocal.DocumentElement.SelectSingleNode("//item[title='" + strItemElements[0] + "']");
                        XmlNode xNode_titleLinkArtticle2 = xDocLocal.DocumentElement.SelectSingleNode("//item[link='" + strItemElements[1] + "']");
                        if (xNode_titleLinkArtticle1 == null && xNode_titleLinkArtticle2 == null)
                        {
                            FnGetDataInDataSet(ref strItemElements, objDate);
                        }
                    }
                }
                
                // Same create-or-update step as FnReadRss, with the channel date taken from
                // modified or the current time.
                if (File.Exists(strPath) == false)
                {
                    classWrite.FnCreateiFetchChannelXml(strPath, ref strChannelElements, ref strImageElements, objCurrent);
                    FnPopulateArticles();
                }
                else
                {
                    classWrite.FnUpdateiFetchChannelXml(strPath, ref strChannelElements, ref strImageElements, objCurrent);
                    FnPopulateArticles();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            // Favicon lookup uses the href of the channel's link element.
            try
            {
                string strIconDirectory = strGroupPath + "\\favicons";
                if (!Directory.Exists(strIconDirectory))
                {
                    Directory.CreateDirectory(strIconDirectory);
                }
                string strIconPath = FnGetIconPath(strChannelElements[1]);
                System.Net.WebClient wClient = new System.Net.WebClient();
                wClient.DownloadFile("http://" + strIconPath + "/favicon.ico", strIconDirectory + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico");
            }
            catch 
            {
                Console.WriteLine("Could not download the channel's favicon");
            }

            xNodeList_items = null;
            strChannelElements = null;
            strItemElements = null;
            objCurrent = null;
            objDate = null;
            // Cleared before FnGetArticlesInWatch reuses the field.
            xDoc = null;
            try
            {
                FnGetArticlesInWatch();
            }
            catch 
            {
                Console.WriteLine("Unable to get the articles in watch");
            }
        }

        /// <summary>
        /// Parses an RDF document. Channel fields come from the root's first child, items from
        /// every item element in the document, and the optional fields from elements using the dc
        /// prefix.
        /// </summary>
        private void FnReadRdf(XmlDocument xDocLocal)
        {
            intArticleCount = 0; 
            
            string[] strChannelElements = new string[4] { "", "", "", "" };
            string[] strItemElements = new string[7] { "", "", "", "", "", "", "" };
            string[] strImageElements = new string[5] { "", "", "", "", "" };
            XmlNodeList xNodeList_items;
            object objDate = null, objCurrent = null;

            objCurrent = System.DateTime.Now;

            try
            {
                // The first child of the root must hold only elements, because each child is cast
                // to XmlElement.
                foreach (XmlElement xe in xDoc.DocumentElement.FirstChild) 
                { 
                    switch(xe.Name.ToLower())
                    { 
                        case "title": 
                            strChannelElements[0] = xe.InnerText;
                            break; 
                        case "link": 
                            strChannelElements[1] = xe.InnerText;
                            break; 
                        case "description": 
                            strChannelElements[2] = xe.InnerText;
                            break; 
                        case "dc:date":
                            {
                                try
                                {
                                    objCurrent = Convert.ToDateTime(xe.InnerText);
                                }
                                catch
                                {
                                    objCurrent = System.DateTime.Now;
                                }
                                break;
                            }
                    } 
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return;
            }

            try
            {
                FnInitDataSet();

                // In RDF the items are siblings of the channel element, so they are collected from
                // the whole document rather than from the channel.
                xNodeList_items = xDoc.DocumentElement.GetElementsByTagName("item");

                foreach (XmlNode node_item in xNodeList_items)
                {
                    objDate = System.DateTime.Now;
                    for (int i = 0; i < 7; i++)
                    {
                        strItemElements[i] = "";
                    }
                    foreach (XmlNode node_child in node_item)
                    {
                        if (node_child.Name.ToLower() == "title")
                        {
                            strItemElements[0] = node_child.InnerText;
                            //because title may have line breaks and tabs though the using xmldocument
                            //to prevnt that the following lines are used
                            char cReplacer;
                            cReplacer = ' ';
                            string strTitle = strItemElements[0];
                            foreach (char c in strTitle)
                            {
                                if (Char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.Control)
                                {
                                    strItemElements[0] = strItemElements[0].Replace(c, cReplacer);
                                }
                            }
                            strItemElements[0] = strItemElements[0].Trim();
                            strItemElements[0] = ClassFileName.FnRemoveSingleCode(strItemElements[0]);
                        }
                        else if (node_child.Name.ToLower() == "link")
                        {
                            strItemElements[1] = ClassFileName.FnRemoveSingleCode(node_child.InnerText);
                        }
                        else if (node_child.Name.ToLower() == "description")
                        {
                            strItemElements[2] = node_child.InnerText;
                        }
                        else if (node_child.Name.ToLower() == "dc:creator")
                        {
                            strItemElements[3] = node_child.InnerText;
                        }
                        else if (node_child.Name.ToLower() == "dc:category")
                        {
                            strItemElements[4] = node_child.InnerText;
                        }
                        else if (node_child.Name.ToLower() == "dc:date")
                        {
                            try
                            {
                                objDate = Convert.ToDateTime(node_child.InnerText);
                            }
                            catch
                            {
                                objDate = System.DateTime.Now;
                            }
                        }
                        else if (node_child.Name.ToLower() == "dc:source")
                        {
                            strItemElements[6] = node_child.InnerText;
                        }

                    }
                    
                    if (strItemElements[6] == "")
                    {
                        strItemElements[6] = strChannelElements[0];
                    }
                    if (File.Exists(strPath) == false)
                    {
                        FnGetDataInDataSet(ref strItemElements, objDate);
                    }
                    else
                    {
                        // Same title-or-link duplicate test against the local file as in the other
                        // readers.
                        XmlNode xNode_titleLinkArtticle1 = xDocLocal.DocumentElement.SelectSingleNode("//item[title='" + strItemElements[0] + "']");
                        XmlNode xNode_titleLinkArtticle2 = xDocLocal.DocumentElement.SelectSingleNode("//item[link='" + strItemElements[1] + "']");
                        if(xNode_titleLinkArtticle1 == null && xNode_titleLinkArtticle2 == null)
                            FnGetDataInDataSet(ref strItemElements, objDate);
                    }
                }
                // Same create-or-update step, followed by writing the kept articles.
                if (File.Exists(strPath) == false)
                {
                    classWrite.FnCreateiFetchChannelXml(strPath, ref strChannelElements, ref strImageElements, objCurrent);
                    FnPopulateArticles();
                }
                else
                {
                    classWrite.FnUpdateiFetchChannelXml(strPath, ref strChannelElements, ref strImageElements, objCurrent);
                    FnPopulateArticles();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            try
            {
                string strIconDirectory = strGroupPath + "\\favicons";
                if (!Directory.Exists(strIconDirectory))
                {
                    Directory.CreateDirectory(strIconDirectory);
                }
                // The channel link element's text gives the favicon host.
                string strIconPath = FnGetIconPath(strChannelElements[1]);
                System.Net.WebClient wClient = new System.Net.WebClient();
                wClient.DownloadFile("http://" + strIconPath + "/favicon.ico", strIconDirectory + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico");
            }
            catch
            {
                Console.WriteLine("Could not download the channel's favicon");
            }

            xNodeList_items = null;
            strChannelElements = null;
            strItemElements = null;
            objCurrent = null;
            objDate = null;
            xDoc = null;
            try
            {
                FnGetArticlesInWatch();
            }
            catch 
            {
                Console.WriteLine("Unable to get the articles in watch");
            }
        }

        /// <summary>
        /// For each watch listed in the watch summary, builds a DataView filter from its keywords
        /// and appends the rows of dsReturnAdded that match to that watch's .ifh file. Rows already
        /// present with the same title and link are skipped. Failure to load the summary returns
        /// silently, and the caller reports other failures.
        /// </summary>
        private void FnGetArticlesInWatch()
        {
            if (dsReturnAdded == null)
                return;
            xDoc = new XmlDocument();

            try
            {
                xDoc.Load(ClassInit.strWatchPath + "\\summary.xml");
            }
            catch
            {
                xDoc = null;
                return;
            }
            // This local strChannelName hides the field and holds the watch's name, not the
            // feed's.
            string strChannelName = "", strKeywords = "";
            // These are declared outside the loop, so a watch whose attribute fails to parse keeps
            // the value left by the previous watch rather than the initial default.
            bool booTitle = true, booDescription = true, booAndOption = false;
            XmlNodeList xNl = xDoc.SelectNodes("//channel");
            foreach (XmlNode xNTemp in xNl)
            {
                // Children are read by position: 0 is the name, 2 the keywords and 3 the element
                // carrying the option attributes. Reordering the summary's children would break
                // this.
                strChannelName   =  ClassFileName.FnIncludeSingleCode(xNTemp.ChildNodes[0].InnerText);
                strKeywords      =  xNTemp.ChildNodes[2].InnerText;
                try
                {
                    booTitle = Convert.ToBoolean(((XmlElement)xNTemp.ChildNodes[3]).Attributes["optTitle"].Value);
                }
                catch(Exception e) 
                {
                    Console.WriteLine(e.Message);
                }
                try
                {
                    booDescription = Convert.ToBoolean(((XmlElement)xNTemp.ChildNodes[3]).Attributes["optDescription"].Value);
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                try
                {
                    booAndOption = Convert.ToBoolean(((XmlElement)xNTemp.ChildNodes[3]).Attributes["optMatchAllKeywords"].Value);
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                }


                char cTempChar = '\'';
                // Keywords are separated by apostrophes, and empty entries are dropped.
                string[] strArr_keys = strKeywords.Split(new char[] { cTempChar }, StringSplitOptions.RemoveEmptyEntries);//split keywords
                string strTitleClause = "", strDescClause = "", strCompleteClause = "", strJoin = "and";
                int i;
                if (booAndOption == false)//if any keyword should match, then "or"
                {
                    strJoin = " or ";
                }
                else
                {
                    strJoin = " and ";
                }
                // The join word goes after every keyword except the last. With keywords rss and
                // net and all-match on, the title clause is "rsd_str_title like '%rss%'  and
                // rsd_str_title like '%net%' ".
                for (i = 0; i <= strArr_keys.GetUpperBound(0); i++)
                {
                    if (strArr_keys[i] != "")
                    {
                        if (i == strArr_keys.GetUpperBound(0))
                        {
                            strTitleClause += "rsd_str_title like '%" + strArr_keys[i] + "%' ";
                            strDescClause += "rsd_str_description like '%" + strArr_keys[i] + "%' ";
                        }
                        else 
                        {
                            strTitleClause += "rsd_str_title like '%" + strArr_keys[i] + "%' " + strJoin;
                            strDescClause += "rsd_str_description like '%" + strArr_keys[i] + "%' " + strJoin;
                        }
                    }
                }
                // With both options on, the title and description clauses are joined by or.
                // Because and binds tighter than or in DataView expressions, all keywords must
                // then match within the title or all within the description.
                if (booTitle==true && booDescription!=false)
                {
                    strCompleteClause = strTitleClause + " or " + strDescClause;
                }
                else if (booTitle==true) 
                {
                    strCompleteClause = strTitleClause;
                }
                else if (booDescription==true) 
                {
                    strCompleteClause = strDescClause;
                }
                DataView dv = new DataView(dsReturnAdded.Tables[0]);
                dv.RowFilter = strCompleteClause;
                XmlDocument xDoc1 = new XmlDocument();
                // The watch file is loaded only when at least one row matches.
                if(dv.Count > 0)
                {
                    try
                    {
                        xDoc1.Load(ClassInit.strWatchPath + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh");
                        XmlNode xNTemp1 = null;
                        for (i = 0; i < dv.Count; i++)
                        {
                            xNTemp1 = null;
                            try
                            {
                                // Columns 0 and 1 are title and link, from the fixed column order
                                // of FnInitReturnDataSet.
                                xNTemp1 = xDoc1.SelectSingleNode("//channel//item[title='" + dv[i][0].ToString() + "' and link= '" + dv[i][1].ToString() + "']");
                                if (xNTemp1 == null)
                                {
                                    classWrite.FnWriteArticle(xDoc1, dv[i].Row, '0', '0');
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Saved once after all rows, back to the same path it was loaded from.
                        xDoc1.Save(ClassInit.strWatchPath + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                    finally
                    {
                        xDoc1 = null;
                    }
                }
                dv.Dispose();
                dv = null;
            }
            xNl = null;
            xDoc = null;
            
        }


        private string FnGetIconPath(string strPath)
        {
            Uri uri = null;
            try
            {
                uri = new Uri(strPath);
            }
            catch
            {
            }
            return uri.Authority;
        }

        /// <summary>
        /// Writes the newest kept rows of dsItems into the local file at strPath and mirrors each
        /// written row into dsReturnAdded. Rows are sorted by date, and only the last
        /// intMaxArticles are considered. In update mode, the file is also trimmed when the
        /// existing count plus the newly written count passes intMaxArticles. The file is saved in
        /// finally, even after an error.
        /// </summary>
        private void FnPopulateArticles() 
        {
            try
            {
                FnInitReturnDataSet();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            // Counts only the rows written in this call, and the summary reports that figure.
            intArticleCount = 0;
            XmlDocument xDoc = new XmlDocument();
            try
            {
                xDoc.Load(strPath);

                DataView dvArticls = new DataView(dsItems.Tables[0]);
                // Sorting on the DateTime-typed column orders rows chronologically, ascending, so
                // the newest rows are at the end.
                dvArticls.Sort = "rsd_str_pubdate";

                int intRowsCount=0;
                if (dvArticls.Count > intMaxArticles) 
                {
                    intRowsCount = intMaxArticles;
                }
                else
                {
                    intRowsCount = dvArticls.Count;
                }
                // For example, with 25 rows and intMaxArticles 10, x runs from 15 to 24 and takes
                // the ten newest rows.
                for (int x = dvArticls.Count - intRowsCount; x < dvArticls.Count; x++) 
                {
                    // Rows with no title, link or description are skipped and not counted.
                    if (dvArticls[x].Row[0].ToString().Trim() == "" && dvArticls[x].Row[1].ToString().Trim() == "" && dvArticls[x].Row[3].ToString().Trim() == "")
                    {
                        continue;
                    }
                    if (booActionCreate)
                    {
                        classWrite.FnWriteArticle(xDoc, dvArticls[x].Row, '0', '0');
                        FnPopulateReturnDataSet(dvArticls[x].Row);
                        intArticleCount++;
                    }
                    else
                    {
                        // A row newer than anything already stored is always written. An older one
                        // is written only while the stored count plus this run's count is below
                        // the limit. For example, with 8 stored and a limit of 10, two older rows
                        // fit.
                        if ((DateTime)dvArticls[x][2] > dtMaxArticle)
                        {
                            classWrite.FnWriteArticle(xDoc, dvArticls[x].Row, '0', '0');
                            FnPopulateReturnDataSet(dvArticls[x].Row);
                            intArticleCount++;
                        }
                        else if (intArticleCurrentCount + intArticleCount < intMaxArticles)
                        {
                            classWrite.FnWriteArticle(xDoc, dvArticls[x].Row, '0', '0');
                            FnPopulateReturnDataSet(dvArticls[x].Row);
                            intArticleCount++;
                        }
                        // Once the total passes the limit, the first item under the root's first
                        // child is removed. For example, with 10 stored, a limit of 10 and one
                        // newer row written, the total of 11 removes one item.
                        if (intArticleCurrentCount + intArticleCount > intMaxArticles)
                        {
                            XmlNode xTempNode = xDoc.DocumentElement.SelectSingleNode("//item");
                            xDoc.DocumentElement.FirstChild.RemoveChild(xTempNode);
                            xTempNode = null;
                        }
                    }
                }
                dvArticls.Dispose();
                dvArticls = null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                xDoc.Save(strPath);
                xDoc = null;
            }
        }

        /// <summary>
        /// Copies the seven columns by position; this relies on dsReturnAdded having the same
        /// column order as dsItems. A failure is printed and the row is not added.
        /// </summary>
        private void FnPopulateReturnDataSet(DataRow dr)
        {
            DataRow dr1 = null;
            try
            {
                dr1 = dsReturnAdded.Tables[0].NewRow();
                dr1[0] = dr[0];
                dr1[1] = dr[1];
                dr1[2] = dr[2];
                dr1[3] = dr[3];
                dr1[4] = dr[4];
                dr1[5] = dr[5];
                dr1[6] = dr[6];
                dsReturnAdded.Tables[0].Rows.Add(dr1);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                dr1 = null;
            }
        }

        /// <summary>
        /// Maps item slots onto table columns: title, link, date, description from slot 2, author
        /// from slot 3, source from slot 6 and category from slot 4. Slot 5 is not copied. The date
        /// is turned into text with ToString and converted back by the DateTime column, both in the
        /// current culture. A failing row is printed and dropped.
        /// </summary>
        private void FnGetDataInDataSet(ref string[] arr, object dt)
        {
            DataRow dr = null;
            try
            {
                dr = dsItems.Tables[0].NewRow();
                dr[0] = arr[0];
                dr[1] = arr[1];
                dr[2] = dt.ToString();
                dr[3] = arr[2];
                dr[4] = arr[3];
                dr[5] = arr[6];
                dr[6] = arr[4];

                dsItems.Tables[0].Rows.Add(dr);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                dr = null;
            }
        }

        /// <summary>
        /// Column order and names are relied on elsewhere: by position in FnGetDataInDataSet,
        /// FnPopulateArticles and FnGetArticlesInWatch, and by name in Sort and RowFilter.
        /// </summary>
        private void FnInitDataSet()
        {
            DataTable dt = new DataTable("xml_items");
            DataColumn dc1 = new DataColumn("rsd_str_title", System.Type.GetType("System.String"));
            DataColumn dc2 = new DataColumn("rsd_str_link", System.Type.GetType("System.String"));
            // Typed as DateTime so the sort in FnPopulateArticles is chronological and the cast to
            // DateTime succeeds.
            DataColumn dc3 = new DataColumn("rsd_str_pubdate", System.Type.GetType("System.DateTime"));
            DataColumn dc4 = new DataColumn("rsd_str_description", System.Type.GetType("System.String"));
            DataColumn dc5 = new DataColumn("rsd_str_author", System.Type.GetType("System.String"));
            DataColumn dc6 = new DataColumn("rsd_str_source", System.Type.GetType("System.String"));
            DataColumn dc7 = new DataColumn("rsd_str_category", System.Type.GetType("System.String"));
            dt.Columns.Add(dc1);
            dt.Columns.Add(dc2);
            dt.Columns.Add(dc3);
            dt.Columns.Add(dc4);
            dt.Columns.Add(dc5);
            dt.Columns.Add(dc6);
            dt.Columns.Add(dc7);
            dsItems = new DataSet();
            dsItems.Tables.Add(dt);
        }

        /// <summary>
        /// Builds dsReturnAdded with the same seven columns in the same order as dsItems, so rows
        /// can be copied by index. Any failure is rethrown as a generic exception, which
        /// FnPopulateArticles prints.
        /// </summary>
        private void FnInitReturnDataSet()
        {
            try
            {
                DataTable dt = new DataTable("xml_itemsAddes");
                DataColumn dc1 = new DataColumn("rsd_str_title", System.Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("rsd_str_link", System.Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("rsd_str_pubdate", System.Type.GetType("System.DateTime"));
                DataColumn dc4 = new DataColumn("rsd_str_description", System.Type.GetType("System.String"));
                DataColumn dc5 = new DataColumn("rsd_str_author", System.Type.GetType("System.String"));
                DataColumn dc6 = new DataColumn("rsd_str_source", System.Type.GetType("System.String"));
                DataColumn dc7 = new DataColumn("rsd_str_category", System.Type.GetType("System.String"));
                dt.Columns.Add(dc1);
                dt.Columns.Add(dc2);
                dt.Columns.Add(dc3);
                dt.Columns.Add(dc4);
                dt.Columns.Add(dc5);
                dt.Columns.Add(dc6);
                dt.Columns.Add(dc7);
                dsReturnAdded = new DataSet();
                dsReturnAdded.Tables.Add(dt);
            }
            catch{
                throw new Exception("Could not initiate the return DataSet");}
        }
    }
}
