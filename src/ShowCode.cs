/*
 * Monitors a web page for newly added links and stores them. GetPageCode downloads and decodes a
 * page, and GetPageSource flattens it and strips its scripts, styles and entities. StrCompareurl
 * then compares the anchors of an older and a newer copy. Each anchor whose href is not in the old
 * copy is made absolute and written through DataAccess.ExecuteSQL, to imgcode for image anchors or
 * to urlcode for filtered text anchors. The new page is then stored in webcode as gzip-compressed
 * Base64 from Compress, which DeCompress reverses. JudgeRegex and FJudgeRegex let a null pattern
 * pass, so RegexStringToCommonString's null for an empty keyword switches that filter off.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Runtime;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.GZip;

public class ShowCode
{
    /// <summary>
    /// 抽取网页中url链接的正则表达式
    /// </summary>
    private string Regexurl = "<\\s*a\\s.*?href\\s*=\\s*(?:[\"'])?(?(1)(?:.*?)\\1|([^\\s\\>]+))[^>]*>?(.*?)</a>";

    /// <summary>
    /// 抽取网页中图片链接的正则表达式
    /// </summary>
    private string Regeximg = "<\\s*img\\s.*?src\\s*=\\s*(?:[\"'])?(?(1)(?:.*?)\\1|([^\\s\\>]+))[^>]*>";

    /// <summary>
    /// Show Class
    /// </summary>
    public ShowCode()
	{
    }

    /// <summary>
    /// http://地址整理
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public string UrlStr(string str)
    {
        if (!JudgeRegex(str, "^https?://"))
        {
            str = "http://" + str;
        }
        str = new Regex("#$", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(str, "");
        str = new Regex("/$", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(str, "");
        return str;
    }

    /// <summary>
    /// 比对代码分析
    /// </summary>
    /// <param name="oldLine">原来内容</param>
    /// <param name="newLine">最新内容</param>
    /// <param name="strURL">监测内容</param>
    /// <param name="urlid">监控id</param>
    /// <param name="concern">关键词</param>
    /// <param name="neglect">屏蔽词</param>
    /// <param name="key">预留词</param>
    /// <returns></returns>
    public int StrCompareurl(string oldLine, string newLine, string strURL, int urlid, string concern, string neglect, string key)
    {
        // Taken once so that every insert and the final update in this call carry the same
        // timestamp.
        System.DateTime currentTime = DateTime.Now;
        // Keywords are escaped so that they match literally. An empty keyword becomes null, which
        // the regex helpers treat as "no filter".
        key = RegexStringToCommonString(key);
        concern = RegexStringToCommonString(concern);
        neglect = RegexStringToCommonString(neglect);
        string href = null;  //网页连接
        string title = null;  //标题
        int back = 0;//执行结果

        // The page is compressed here, but anchors are matched on the raw newLine and oldLine
        // below.
        string lineHtml = Compress(newLine); //处理过的最新网页

        try
        {
            Uri myUri = new Uri(strURL);
            string host = myUri.Host;
            string HostUrl = "http://" + host;

            MatchCollection oldmcs = System.Text.RegularExpressions.Regex.Matches(oldLine, Regexurl, RegexOptions.IgnoreCase);
            MatchCollection newmcs = System.Text.RegularExpressions.Regex.Matches(newLine, Regexurl, RegexOptions.IgnoreCase);
            // Each new anchor is compared with every old anchor, so the cost grows with the
            // product of the two anchor counts.
            foreach (Match mc in newmcs)
            {
                bool IsExis = false;
                string getstr = mc.Groups[1].ToString();
                // The comparison is on the raw href text only, so an unchanged address with new
                // link text is not treated as new.
                foreach (Match mcold in oldmcs)
                {
                    //链接地址相同才算旧链接，链接文字可以重复
                    string oldGetstr = mcold.Groups[1].ToString();
                    if (getstr == oldGetstr)
                    {
                        IsExis = true;
                        break;
                    }
                }
                if (!IsExis)
                {
                    if (JudgeRegex(mc.Groups[1].ToString(), "https?://"))
                    {
                        href = mc.Groups[1].ToString();
                        title = mc.Groups[2].ToString();
                    }
                    else
                    {
                        if (JudgeRegex(mc.Groups[1].ToString(), "^/"))
                        {
                            href = HostUrl + mc.Groups[1].ToString();
                            title = mc.Groups[2].ToString();
                        }
                        else
                        {
                            href = HostUrl + "/" + mc.Groups[1].ToString();
                            title = mc.Groups[2].ToString();
                        }
                    }
                    // The character class holds the apostrophe, '|' and the double quote, so pipe
                    // characters are removed as well.
                    href = new Regex("['|\"]", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(href, "");
                    title = new Regex("['|\"]", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(title, "");
                    // Links whose text is empty after quote removal, or whose href contains
                    // "javascript:" (any case), are skipped.
                    if (href.Length != 0 && title.Length != 0 && href != null && title != null && !JudgeRegex(href, "javascript:"))
                    {
                        // An anchor wrapping an img tag is recorded as an image link instead of a
                        // text link.
                        if (JudgeRegex(title, "<img(.*?)>"))
                        {
                            href = new Regex("(<(?:.*?)>)", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(href, "");
                            // This Regex has no IgnoreCase, so an upper-case IMG or SRC does not
                            // match. Then img is empty and ends up as HostUrl + "/".
                            string img = new Regex(Regeximg).Match(title).Groups[1].Value;
                            img = new Regex("(<(?:.*?)>)", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(img, "");
                            if (!JudgeRegex(img, "https?://"))
                            {
                                if (JudgeRegex(img, "^/"))
                                {
                                    img = HostUrl + img;
                                }
                                else
                                {
                                    img = HostUrl + "/" + img;
                                }
                            }

                            // The title is copied from urlcode rows with the same href, so if no
                            // such row exists the statement inserts nothing.
                            back = DataAccess.ExecuteSQL("insert into imgcode(urlid,href,img,uptime,islook,[title]) select "
                                    + urlid + ",'" + href + "','" + img + "','" + currentTime
                                    + "',0,[title] from urlcode where[href] in('" + href + "')");
                        }
                        else
                        {
                            href = new Regex("(<(?:.*?)>)", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(href, "");
                            title = new Regex("(<(?:.*?)>)", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(title, "");
                            // All spaces are removed, so "New Item" is stored and matched as
                            // "NewItem".
                            title = title.Replace(" ", "");
                            // The title is encoded before the key filter runs, so key is matched
                            // against the encoded text.
                            title = JAPEncode(title);
                            // concern must match the href, neglect must not match it, and key must
                            // match the title; a null filter passes.
                            if (title.Length > 0 && JudgeRegex(href, concern) && FJudgeRegex(href, neglect) && JudgeRegex(title, key))
                            {
                                back = DataAccess.ExecuteSQL("insert into urlcode(urlid,href,title,uptime,islook) values(" + urlid + ",'" + href + "','" + title + "','" + currentTime + "',0)");
                            }
                        }
                    }
                }
            }
           //保存为字符串
            back = DataAccess.ExecuteSQL("update webcode set urlhtml='" + lineHtml + "',dtime='" + currentTime + "' where id=" + urlid);

            // back holds only the result of the webcode update; the insert results are
            // overwritten.
            return back;
        }
        catch (Exception)
        {
            // Any failure, from Uri parsing, an invalid regex or ExecuteSQL, returns 0, and
            // inserts already run stay in place.
            return 0;
        }
    }

    /// <summary>
    /// 获取网页源码
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public string GetPageSource(string url)
    {
        // A URL starting with this fixed prefix is never fetched and yields null, as a failed
        // download does.
        if (JudgeRegex(url, "^http://www.jalvolio.com") == true) return null;
        string pageSource = GetPageCode(url);
        if (pageSource != null)
        {
            // Line breaks and tabs are removed first, so the whole page becomes one line.
            pageSource = pageSource.Replace("\n", "").Replace("\r", "").Replace("\t", "");
            pageSource = new Regex("<script([\\s\\S]*?)</script>", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(pageSource, "");
            pageSource = new Regex("<style([\\s\\S]*?)</style>", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(pageSource, "");
            // Entities are deleted, not decoded: "a&nbsp;b" becomes "ab".
            pageSource = new Regex("&([#\\d|\\w]*);", RegexOptions.IgnoreCase | RegexOptions.Multiline).Replace(pageSource, "");
        }
        return pageSource;
    }

    /// <summary>
    /// 正则验证
    /// </summary>
    /// <param name="str"></param>
    /// <param name="Regexs"></param>
    /// <returns></returns>
    public static bool JudgeRegex(string str, string Regexs)
    {
        // A null pattern means "no filter" and returns true. An invalid pattern throws
        // ArgumentException.
        if (Regexs != null)
        {
            Regex re = new Regex(Regexs, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return re.IsMatch(str);
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// 反向正则验证
    /// </summary>
    /// <param name="str"></param>
    /// <param name="Regexs"></param>
    /// <returns></returns>
    public static bool FJudgeRegex(string str, string Regexs)
    {
        // A null pattern also returns true, so a missing neglect list excludes nothing.
        if (Regexs != null)
        {
            Regex re = new Regex(Regexs, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return !re.IsMatch(str);
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// 正则字符过滤
    /// </summary>
    /// <param name="regexStr"></param>
    /// <returns></returns>
    public string RegexStringToCommonString(string regexStr)
    {
        // Each of . $ ^ { [ ( | ) * + ? \ gets a backslash: "a.b" becomes "a\.b" and "x|y" becomes
        // "x\|y", which matches the literal text "x|y" and not either word.
        if (regexStr != "")
        {
            Regex regex = new Regex(@"[.$^{\[(|)*+?\\]");
            return regex.Replace(regexStr, m => @"\" + m.Value);
        }
        return null;
    }

    /// <summary>
    /// 获取页面HTML
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public string GetPageCode(string url)
    {
        string htmlPage = string.Empty;
        HttpWebResponse webResponse = null;
        try
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.AllowAutoRedirect = true;
            webRequest.AllowWriteStreamBuffering = true;
            webRequest.Referer = "";
            // Timeout covers getting the response and ReadWriteTimeout covers each stream read,
            // both 3 seconds.
            webRequest.Timeout = 3000;
            webRequest.ReadWriteTimeout = 3000;
            webRequest.UserAgent = "User-Agent: Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727; Alexa Toolbar)";
            webResponse = (HttpWebResponse)webRequest.GetResponse();

            // Redirects are followed first. Error statuses such as 404 make GetResponse throw
            // WebException, which the catch turns into null.
            if (webResponse.StatusCode != HttpStatusCode.OK)
            {
                webResponse.Close();
                return null;
            }

            string charSet = webResponse.CharacterSet;
            Encoding encode;
            // An empty header charset falls back to Encoding.Default. ISO-8859-1 is read as gb2312
            // instead.
            if (charSet != "")
            {
                if (charSet == "ISO-8859-1")
                {
                    charSet = "gb2312";
                }
                encode = Encoding.GetEncoding(charSet);
            }
            else
            {
                encode = System.Text.Encoding.Default;
            }

            // The whole body is buffered in memory so that it can be decoded a second time if the
            // page names a different charset.
            Stream stream = webResponse.GetResponseStream();
            MemoryStream memoryStream = new MemoryStream();
            Byte[] buffer = new Byte[255];
            int i = stream.Read(buffer, 0, buffer.Length);
            while (i > 0)
            {
                memoryStream.Write(buffer, 0, i);
                i = stream.Read(buffer, 0, buffer.Length);
            }
            stream.Close();
            stream.Dispose();
            memoryStream.Seek(0, SeekOrigin.Begin);

            StreamReader streamReader = new StreamReader(memoryStream, encode);
            Char[] read = new Char[1024];
            i = streamReader.Read(read, 0, read.Length);
            while (i > 0)
            {
                htmlPage += new String(read, 0, i);
                i = streamReader.Read(read, 0, read.Length);
            }
            // The first "charset=" anywhere in the decoded text wins. If it differs from the
            // header charset (ignoring case), the buffer is decoded again: a header of utf-8 with
            // charset=gbk in the page gives a gbk decode. An unknown name makes GetEncoding throw,
            // and the method returns null.
            Regex reg = new Regex(@"(?i)\bcharset=(?<charset>[-a-zA-Z_0-9]+)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            MatchCollection mc = reg.Matches(htmlPage);
            if (mc.Count > 0)
            {
                // The named group is the only group, so "$1" returns the charset name.
                string c = mc[0].Result("$1");
                if (string.Compare(c, charSet, true) != 0)
                {
                    encode = System.Text.Encoding.GetEncoding(c);
                    htmlPage = string.Empty;
                    memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    streamReader = new StreamReader(memoryStream, encode);
                    read = new Char[255];
                    i = streamReader.Read(read, 0, read.Length);
                    while (i > 0)
                    {
                        htmlPage += new String(read, 0, i);
                        i = streamReader.Read(read, 0, read.Length);
                    }
                }
            }
            memoryStream.Close();
            memoryStream.Dispose();
            streamReader.Close();
            streamReader.Dispose();
            stream.Close();
            stream.Dispose();
            webResponse.Close();
        }
        catch (Exception)
        {
            return null;
        }
        finally
        {
            if (webResponse != null) webResponse.Close();
        }
        // A response with an empty body returns an empty string, not null.
        return htmlPage;
    }


    /// <summary>
    /// 内容进行压缩
    /// </summary>
    /// <param name="uncompressedString"></param>
    /// <returns></returns>
    public string Compress(string uncompressedString)
    {
        // The text is encoded as UTF-8, gzipped and Base64-encoded, which DeCompress undoes step
        // by step.
        byte[] bytData = System.Text.Encoding.UTF8.GetBytes(uncompressedString);
        MemoryStream ms = new MemoryStream();
        System.IO.Stream s = new GZipOutputStream(ms);
        s.Write(bytData, 0, bytData.Length);
        // Closing the gzip stream writes its trailer. ToArray still works on the closed
        // MemoryStream.
        s.Close();
        byte[] compressedData = ms.ToArray();
        ms.Flush();
        ms.Close();
        return System.Convert.ToBase64String(compressedData, 0, compressedData.Length);
    }

    /// <summary>
    /// 内容解压缩
    /// </summary>
    /// <param name="compressedString"></param>
    /// <returns></returns>
    public string DeCompress(string compressedString)
    {
        StringBuilder writeData = new StringBuilder(40960);
        int size = 0;
        byte[] byteOutPut = System.Convert.FromBase64String(compressedString);
        byte[] writeBts = new byte[4096];
        //按UTF-8连续解码，跨块的多字节字符不被拆开
        Decoder decoder = UTF8Encoding.UTF8.GetDecoder();
        // Sized for the most characters 4096 bytes can decode to, so GetChars never overruns the
        // buffer.
        char[] writeChars = new char[UTF8Encoding.UTF8.GetMaxCharCount(writeBts.Length)];
        Stream s = new GZipInputStream(new MemoryStream(byteOutPut));
        while (true)
        {
            size = s.Read(writeBts, 0, writeBts.Length);
            if (size > 0)
            {
                writeData.Append(writeChars, 0, decoder.GetChars(writeBts, 0, size, writeChars, 0));
            }
            else
            {
                break;
            }
        }
        s.Flush();
        s.Close();
        return writeData.ToString();
    }

    /// <summary>
    /// 获取文本
    /// </summary>
    /// <param name="html"></param>
    /// <returns></returns>
    public string GetTitle(string html)
    {
        // Singleline lets the title span lines, and attributes with quoted values are allowed on
        // the tag. With no title tag the result is "".
        string regString = @"(?si)<title(?:\s+(?:""[^""]*""|'[^']*'|[^""'>])*)?>(?<title>.*?)</title>";
        return Regex.Match(html, regString).Groups["title"].Value.Trim();
    }


    /// <summary>
    /// 保存远程图片
    /// </summary>
    /// <param name="FileName"></param>
    /// <param name="Url"></param>
    /// <returns></returns>
    public bool SavePhotoFromUrl(string FileName, string Url)
    {
        bool Value = false;
        WebResponse response = null;
        Stream stream = null;
        try
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(Url);
            response = request.GetResponse();
            stream = response.GetResponseStream();
            // Only non-text responses are written, so an HTML error page returns false and no file
            // is created.
            if (!response.ContentType.ToLower().StartsWith("text/"))
            {
                Value = SaveBinaryFile(response, FileName);
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            if (response != null) response.Close();
        }

        return Value;
    }

    /// <summary>
    /// 流转图片
    /// </summary>
    /// <param name="response"></param>
    /// <param name="FileName"></param>
    /// <returns></returns>
    private static bool SaveBinaryFile(WebResponse response, string FileName)
    {
        bool Value = true;
        byte[] buffer = new byte[1024];

        try
        {
            // An existing file is deleted first. If the copy fails partway, the partial file stays
            // and false is returned.
            if (File.Exists(FileName))
                File.Delete(FileName);
            Stream outStream = System.IO.File.Create(FileName);
            Stream inStream = response.GetResponseStream();

            int l;
            do
            {
                // Copies 1 KB at a time until Read returns 0 at the end of the stream.
                l = inStream.Read(buffer, 0, buffer.Length);
                if (l > 0)
                    outStream.Write(buffer, 0, l);
            }

            while (l > 0);
            outStream.Close();

            inStream.Close();
        }
        catch
        {
            Value = false;
        }
        return Value;
    }

    /// <summary>
    /// 数据传入处理
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public string ReplaceStr(string str)
    {
        // Spaces, semicolons and commas become "|" separators, and ' = [ % _ are dropped: "a b;c"
        // becomes "a|b|c" and "x'y" becomes "xy".
        str = str.Replace(" ", "|").Replace(";", "|").Replace(",", "|").Replace("'", "").Replace("=", "").Replace("[", "").Replace("%", "").Replace("_", "");
        return str;
    }

    /// <summary>
    /// 进行网址日文编码
    /// </summary>
    public string JAPEncode(string txt)
    {
        // Fixed list of code points to replace. JAPDecode holds the same list, and both must stay
        // identical for decoding to restore the text.
        int[] list = {
            0x5c,

            0x130,
            0x131,
            0x1ae,
            0x1af,
            0x1b5,
            0x1b6,

            0x30ac,
            0x30ad,
            0x30ae,
            0x30af,
            0x30b0,
            0x30b1,
            0x30b2,
            0x30b3,
            0x30b4,
            0x30b5,
            0x30b6,
            0x30b7,
            0x30b8,
            0x30b9,
            0x30ba,
            0x30bb,
            0x30bc,
            0x30bd,
            0x30be,
            0x30bf,
            0x30c0,
            0x30c1,
            0x30c2,
            0x30c3,

            0x30c5,
            0x30c6,
            0x30c7,
            0x30c8,
            0x30c9,
            0x30ca,

            0x30d0,
            0x30d1,
            0x30d2,
            0x30d3,
            0x30d4,
            0x30d5,
            0x30d6,
            0x30d7,
            0x30d8,
            0x30d9,
            0x30da,
            0x30db,
            0x30dc,
            0x30dd,
            0x30de,

            0x30e9,
            0x30f4,
            0x30f5,
            0xff3c};

        // Each listed code point found in txt becomes its decimal reference, so 0x130 becomes
        // "&#304;". The added characters ('&', '#', digits, ';') are not in the list, so no later
        // entry encodes them again.
        for (int i = 0; i < list.Length; i++)
        {
            string zi = ((char)list[i]).ToString();
            if (txt.IndexOf(zi) >= 0)
            {
                txt = txt.Replace(zi, "&#" + list[i].ToString() + ";");
            }
        }
        return txt;
    }

    /// <summary>
    /// 进行网址日文解码
    /// </summary>
    public string JAPDecode(string txt)
    {
        // Must match the list in JAPEncode entry for entry.
        int[] list = {
            0x5c,
            0x130,
            0x131,
            0x1ae,
            0x1af,
            0x1b5,
            0x1b6,
            0x30ac,
            0x30ad,
            0x30ae,
            0x30af,
            0x30b0,
            0x30b1,
            0x30b2,
            0x30b3,
            0x30b4,
            0x30b5,
            0x30b6,
            0x30b7,
            0x30b8,
            0x30b9,
            0x30ba,
            0x30bb,
            0x30bc,
            0x30bd,
            0x30be,
            0x30bf,
            0x30c0,
            0x30c1,
            0x30c2,
            0x30c3,
            0x30c5,
            0x30c6,
            0x30c7,
            0x30c8,
            0x30c9,
            0x30ca,
            0x30d0,
            0x30d1,
            0x30d2,
            0x30d3,
            0x30d4,
            0x30d5,
            0x30d6,
            0x30d7,
            0x30d8,
            0x30d9,
            0x30da,
            0x30db,
            0x30dc,
            0x30dd,
            0x30de,
            0x30e9,
            0x30f4,
            0x30f5,
            0xff3c};

        // Only references to listed code points are turned back into characters; any other
        // "&#...;" stays as it is.
        for (int i = 0; i < list.Length; i++)
        {
            string zi = "&#" + list[i].ToString() + ";";
            if (txt.IndexOf(zi) >= 0)
            {
                txt = txt.Replace(zi, ((char)list[i]).ToString());
            }
        }
        return txt;
    }
}
