/*
 * Keeps a local bulletin table (IEDP_GGInfos) in step with a bulletin server and mirrors the
 * bulletin files under the Bulletin folder beside the application. GetGG posts a request carrying
 * the highest stored XH, unwraps the CDATA bulletin list from the reply and, for each entry,
 * fetches the file by FTP or from a local folder before upserting its row. The network-client
 * edition instead writes out file contents that are already stored in the database. GetFirstNewGG,
 * GetGGFromDB and UpdateGgreadState then read records and mark them read, either through a
 * per-client Base64 bit set (BitsString) or through the XGGBZ flag. All methods share one static
 * connection and command, opening the connection when it is closed and closing it afterwards, and
 * queries on IEDP_GGInfos are filtered by an office code loaded once at type initialization.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Xml;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Windows.Forms;
using PeldaLin.IEDP.Update;
using PeldaLin.IEDP.FtpService;
using PeldaLin.IEDP.GlobalInfo;
using PeldaLin.IEDP.BaseClasses;


namespace PeldaLin.IEDP.GGSrv
{
    /// <summary>
    /// Receives the GGREQUEST XML built by GetRequestMsg; whatever it returns is the text GetGGlist
    /// posts to the server.
    /// </summary>
    public delegate string BoxRequestMsg(string bizm);
    public static class GGService
    {
        /// <summary>
        /// These three objects are shared by every method in the class. The connection stays closed
        /// between calls and is opened only when a method finds it closed.
        /// </summary>
        static IDbConnection connection ;
        static IDbCommand dbcommand;
        static IDbDataAdapter dataAdapt;
        /// <summary>
        /// Office code filled once by GetBDZGSWJGDM during type initialization. It filters every
        /// IEDP_GGInfos query and is written into each inserted row as BDSWJG_DM.
        /// </summary>
        static string BDZGSWJGDM = string.Empty;

        /// <summary>
        /// Chooses the ADO.NET provider from the configured database type, compared
        /// case-insensitively, so "Access" and "ACCESS" both match. GetBDZGSWJGDM runs last because
        /// it needs the command bound to the connection.
        /// </summary>
        static GGService()
        {
            connection = null;
            dbcommand = null;
            dataAdapt = null;
            string connectString = UpdateService.DataBaseConecString;
            string type =UpdateService.DataBaseTypeString;
            switch (type.ToLower())
            {
                case "access":
                    connection = new OleDbConnection(connectString);
                    dbcommand = new OleDbCommand();
                    dataAdapt = new OleDbDataAdapter();
                    break;
                case "sqlserver":
                    connection = new SqlConnection(connectString);
                    dbcommand = new SqlCommand();
                    dataAdapt = new SqlDataAdapter();
                    break;
                case "oracle":
                    connection = new OracleConnection(connectString);
                    dbcommand = new OracleCommand();
                    dataAdapt = new OracleDataAdapter();
                    break;
                default:
                    break;
            }
            dbcommand.Connection = connection;
            GetBDZGSWJGDM();

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null comes back as null, which string concatenation renders as nothing.
        /// </summary>
        static string SqlQuote(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Resolves both the Bulletin root and the candidate to absolute paths, so ".." segments
        /// collapse before the prefix test. An FBM value such as "..\\x" therefore lands outside
        /// Bulletin and returns false. The root keeps its trailing backslash, so a sibling such as
        /// BulletinOld does not match. A path GetFullPath rejects also returns false.
        /// </summary>
        static bool IsInBulletinFolder(string path)
        {
            try
            {
                string root = Path.GetFullPath(Application.StartupPath + "\\..\\Bulletin\\");
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Posts the request from GetRequestMsg to the configured bulletin server and returns the
        /// bulletin list carried in the reply, or null when that inner list cannot be parsed.
        /// </summary>
        static XmlDocument GetGGlist(BoxRequestMsg boxRequestMsg)
        {


            string postdata = GetRequestMsg(boxRequestMsg);

            string ggservHostaddr = UpdateService.GGServerHostAddr;
            HttpWebRequest wq = (HttpWebRequest)HttpWebRequest.Create(ggservHostaddr);
            wq.Method = "POST";
            wq.ContentType = "application/octet-stream";
            // Proxy settings are reread from config here. Any failure while building the proxy,
            // such as a missing or non-numeric port, is swallowed and the request is sent without
            // the configured proxy.
            try
            {
                if (UpdateService.ISUSEPROXY())
                {
                    string[] proxyserv = UpdateService.GetPROXYServer();
                    WebProxy wp = new WebProxy(proxyserv[0], int.Parse(proxyserv[1]));
                    if (UpdateService.ISPROXYNEEDAUTH())
                    {
                        string[] proxyserverinfo = UpdateService.GetProxyAuthInfo();
                        wp.Credentials = new NetworkCredential(proxyserverinfo[0], proxyserverinfo[1]);
                    }
                    wq.Proxy = wp;
                }
            }
            catch
            {
            }

            // The request body and the reply are both handled as GB2312, matching the encoding
            // declared in the request XML.
            byte[] postdatabyte = Encoding.GetEncoding("GB2312").GetBytes(postdata);
            Stream requeststream = wq.GetRequestStream();
            requeststream.Write(postdatabyte, 0, postdatabyte.Length);
            requeststream.Close();
            WebResponse wr = wq.GetResponse();
            Stream responsestream = wr.GetResponseStream();
            Encoding encode = Encoding.GetEncoding("GB2312");
            StreamReader reader = new StreamReader(responsestream, encode);
            string retstr = reader.ReadToEnd();
            reader.Close();
            responsestream.Close();
            wr.Close();
            XmlDocument ret = new XmlDocument();
            ret.LoadXml(retstr);
            // The list arrives as an XML document inside a CDATA section at
            // businessContent/subPackage/content. A missing path or a first child that is not
            // CDATA throws, and GetGG swallows that exception.
            XmlNode cdatanode = ret.DocumentElement.SelectSingleNode("businessContent/subPackage/content").ChildNodes[0];
            if (cdatanode == null || cdatanode.NodeType != XmlNodeType.CDATA)
                throw new Exception();
            XmlDocument rtdoc = new XmlDocument();
            // If the CDATA text is not well-formed XML, the method returns null and GetGG skips
            // the download step.
            try
            {
                rtdoc.LoadXml(cdatanode.Value);
            }
            catch
            {
                rtdoc = null;

            }

            
            return rtdoc;
        }



        /// <summary>
        /// For each child of the root, places its file at Bulletin\FBM\FBY\GGWJKZM and upserts its
        /// row. With isnetgg true the file comes from the FTP server; with false it is copied from
        /// the same FBM\FBY\GGWJKZM layout under sourcePath. A failure at any step skips only that
        /// entry, so the remaining entries are still processed.
        /// </summary>
        static void DoGetGG(XmlDocument ggdoc,bool isnetgg,string sourcePath)
        {

            string ftpservaddr = UpdateService.FtpServerAddr;
            XmlNode untouchednode = ggdoc.DocumentElement.CloneNode(true);
            foreach (XmlNode node in untouchednode.ChildNodes)
            {
                string xh;
                string wjkzm;
                string fbn;
                string fby;
                string fbrq;
                string jgdm;
                string jgmc;
                string bt;
                // An entry missing any of these eight elements fails on InnerText of a null node
                // and is skipped.
                try
                {
                    xh = node.SelectSingleNode("xh").InnerText;
                    fbn = node.SelectSingleNode("FBM").InnerText;
                    fby = node.SelectSingleNode("FBY").InnerText;
                    fbrq=node.SelectSingleNode("FBRQ").InnerText;
                    jgdm=node.SelectSingleNode("SWJG_DM_FB").InnerText;
                    jgmc = node.SelectSingleNode("SWJG_MC_FB").InnerText;
                    wjkzm = node.SelectSingleNode("GGWJKZM").InnerText;
                    bt = node.SelectSingleNode("BT").InnerText;
                }
                catch
                {
                    continue;
                }

                string bulletinpath = Application.StartupPath + "\\..\\Bulletin\\" + fbn +"\\"+fby;
                string filePathName= bulletinpath  + "\\" + wjkzm ;
                // The folder and file names come from the server reply, so an entry whose path
                // leaves the Bulletin folder is skipped before any directory or file is touched.
                if (!IsInBulletinFolder(filePathName))
                    continue;
                if (!Directory.Exists(bulletinpath))
                    Directory.CreateDirectory(bulletinpath);
                // Resetting the attributes clears read-only, so the download or File.Copy below
                // can overwrite the file.
                if (File.Exists(filePathName))
                    File.SetAttributes(filePathName, FileAttributes.Archive | FileAttributes.Normal);
                try
                {   
                    if (isnetgg)
                    {
                        
                        // The FTP layout mirrors the local one: <ftp
                        // address>/ggxx/FBM/FBY/GGWJKZM.
                        string ftppath = ftpservaddr + "/ggxx/" + fbn + "/" + fby + "/" + wjkzm;
                        WebProxy wp = null;
                        if (UpdateService.ISUSEPROXY())
                        {
                            string[] proxyserv = UpdateService.GetPROXYServer();
                            wp = new WebProxy(proxyserv[0], int.Parse(proxyserv[1]));
                            if (UpdateService.ISPROXYNEEDAUTH())
                            {
                                string[] proxyserverinfo = UpdateService.GetProxyAuthInfo();
                                wp.Credentials = new NetworkCredential(proxyserverinfo[0], proxyserverinfo[1]);
                            }
                        }
                            

                        FtpFuntions.DownLoadAndSaveFile(ftppath, wp, filePathName);
                    }
                    else
                    {
                        string ftppath = sourcePath + "\\" + fbn + "\\" + fby+ "\\" + wjkzm;
                        File.Copy(ftppath, filePathName, true);
                    }
                }
                catch
                {
                    // A failed download or copy skips the entry before the database is touched, so
                    // no new row points at a missing file.
                    continue ; 
                }

                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                try
                {



                    // The delete followed by the insert acts as an upsert keyed on XH, office
                    // code, FBN and FBY. XGGBZ 'Y' marks the bulletin unread for the non-client
                    // check in GetFirstNewGG.
                    dbcommand.CommandText = "delete from IEDP_GGInfos where xh='"+SqlQuote(xh)+"' and BDSWJG_DM='" + SqlQuote(BDZGSWJGDM)+"' and FBN='"+SqlQuote(fbn)+"' and FBY='"+SqlQuote(fby)+"'";
                    dbcommand.ExecuteNonQuery();
                    dbcommand.CommandText = "insert into IEDP_GGInfos(XH,FBN,FBY,BDSWJG_DM,FTPFWQWJM,SWJG_DM_FB,SWJG_MC_FB,BT,XGGBZ)values('" + SqlQuote(xh) + "','" + SqlQuote(fbn) + "','" +
                        SqlQuote(fby)+ "','" + SqlQuote(BDZGSWJGDM) + "','" + SqlQuote(wjkzm.Trim()) + "','" +SqlQuote(jgdm) + "','" + SqlQuote(jgmc.Trim()) + "','" + SqlQuote(bt.Trim()) + "','Y')";
                    dbcommand.ExecuteNonQuery();
                    // In the network-server edition the file bytes are also stored in GGContent,
                    // and GetGGForFpClient rebuilds the file from them. ReadFlag is reset to 128
                    // zero bytes, which is 1024 cleared bits, one per client number.
                    if (UpdateService.EdtionType.ToLower()=="fp_netserver")
                    {
                        BitsString setflag = new BitsString(new byte[128]);
                        FileStream fs = new FileStream(filePathName,FileMode.Open);
                        byte[] wjcontent=new byte[fs.Length];
                        fs.Read(wjcontent, 0, wjcontent.Length);
                        fs.Close();
                        dbcommand.CommandText = "update IEDP_GGInfos set GGContent=@ggcontent, ReadFlag='" + setflag.ToString()+"' where XH='" + SqlQuote(xh) + "' and BDSWJG_DM='" +
                            SqlQuote(BDZGSWJGDM) + "' and FBN='" + SqlQuote(fbn) + "' and FBY='" + SqlQuote(fby) + "'";
                        SqlParameter param = new SqlParameter("@ggcontent", SqlDbType.Image);
                        param.Value = wjcontent;
                        // The parameters are cleared first because the command object is shared
                        // and may still hold a parameter from an earlier entry.
                        dbcommand.Parameters.Clear();
                        dbcommand.Parameters.Add(param);
                        dbcommand.ExecuteNonQuery();
                    }

                }
                catch
                {
                    // On any database failure the file just written is deleted, so the disk and
                    // the table agree for that entry.
                    if (File.Exists(filePathName))
                        File.Delete(filePathName);

                    continue;
                }
                
            }
            // The connection is closed once, after the loop; it was opened by the first entry that
            // reached the database.
            connection.Close();
        }

        /// <summary>
        /// Reads ZGSWJG_DM for the current NSRDZDAH into BDZGSWJGDM. It is called only from the
        /// static constructor.
        /// </summary>
        private static void GetBDZGSWJGDM()
        {
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            dbcommand.CommandText = "select ZGSWJG_DM from IEDP_KJYWRJCXX where NSRDZDAH=" + SysInfo.CurrentNSRDZDAH.ToString();
            BDZGSWJGDM = dbcommand.ExecuteScalar().ToString();
            connection.Close();

        }

        /// <summary>
        /// Builds the GGREQUEST XML from the office code, the highest stored XH (sent as
        /// LASTREQUESTSERNO) and the NSRDZDAH, then passes it through the callback.
        /// </summary>
        static string GetRequestMsg(BoxRequestMsg requestMsg)
        {

                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                dbcommand.CommandText = "select MAX(XH) from IEDP_GGInfos where BDSWJG_DM='" + SqlQuote(BDZGSWJGDM) + "'";
                object maxxhobj= dbcommand.ExecuteScalar();
                // MAX over no matching rows yields DBNull, so an empty table sends serial "0".
                string maxxh = maxxhobj == DBNull.Value ? "0" : maxxhobj.ToString();
                string msg = "<?xml version=\"1.0\" encoding=\"GB2312\"?><GGREQUEST><ZGJGDM>"
                    + BDZGSWJGDM +
                    "</ZGJGDM><LASTREQUESTSERNO>"
                    + maxxh +
                    "</LASTREQUESTSERNO><NSRDZDAH>"
                    + SysInfo.CurrentNSRDZDAH.ToString() +
                    "</NSRDZDAH></GGREQUEST>";
                msg = requestMsg(msg);
                connection.Close();
            return msg;
        }

        /// <summary>
        /// Network-client path: recreates bulletin files from the GGContent blobs that the server
        /// edition stored, covering every row of the office.
        /// </summary>
        static void GetGGForFpClient()
        {
            if (connection.State == ConnectionState.Closed)
                  connection.Open();
            dbcommand.CommandText = "select  FBN,FBY,FTPFWQWJM,GGContent from IEDP_GGInfos  where BDSWJG_DM='" + SqlQuote(BDZGSWJGDM) +"'";
            IDataReader dr = dbcommand.ExecuteReader();
            string bulletinpath = Application.StartupPath + "\\..\\Bulletin\\";
            byte[] buf = new byte[512];
            while (dr.Read())
            {
                string dirname=dr.GetString(0) + "\\" + dr.GetString(1);
                string fname = dr.GetString(2);
                if (!IsInBulletinFolder(bulletinpath + dirname + "\\" + fname))
                    continue;
                // Existing files are never overwritten, so only missing bulletins are written.
                if (File.Exists(bulletinpath + dirname + "\\" + fname))
                    continue;
                if (!Directory.Exists(bulletinpath + dirname))
                    Directory.CreateDirectory(bulletinpath + dirname);
                MemoryStream contentstream = new MemoryStream();
                
                long index = 0;
                try
                {
                    // Reads the blob in 512-byte chunks until GetBytes returns 0. For example, a
                    // 1300-byte blob comes back as 512, 512 and 276 bytes, then 0, with index
                    // ending at 1300.
                    long readSize = dr.GetBytes(3, index, buf, 0, 512);
                    while (readSize > 0)
                    {
                        contentstream.Write(buf, 0, (int)readSize);
                        index += readSize;
                        readSize = dr.GetBytes(3, index, buf, 0, 512);
                    }
                }
                catch
                {
                    // A read error ends the whole pass, so later rows are not written.
                    dr.Close();
                    connection.Close();
                    return;
                }

                // A row with no stored content produces no file.
                if (contentstream.Length <= 0)
                    continue;
                FileStream filestream = new FileStream(bulletinpath + dirname + "\\" + fname, FileMode.Create);
                byte[] tmpbuf = new byte[contentstream.Length];
                contentstream.Seek(0, SeekOrigin.Begin);
                contentstream.Read(tmpbuf, 0, (int)contentstream.Length);
                filestream.Write(tmpbuf, 0, tmpbuf.Length);
                contentstream.Close();
                filestream.Close();

            }
            dr.Close();
            connection.Close();
        }

        /// <summary>
        /// Entry point for server-driven updates. The network-client edition never contacts the
        /// server; it only copies from the database while a progress message is shown. Other
        /// editions fetch the list and download each file by FTP, and every exception is swallowed,
        /// so the caller gets no failure signal.
        /// </summary>
        public static void GetGG(BoxRequestMsg boxRequestMsg)
        {
            if (UpdateService.EdtionType.ToLower() == "fp_netclient")
            {

                UpdateProgress.Begin();
                UpdateProgress.SetMessage("正在下载公告，请稍候...");
                GetGGForFpClient();
                UpdateProgress.End();
                return;
            }
           
            try
            {
                    
                    XmlDocument ggdoc = GetGGlist(boxRequestMsg);
                    if (ggdoc != null)
                        DoGetGG(ggdoc, true, null);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Works like the other overload, but files are copied from a local folder tree rooted at
        /// sourcePath instead of FTP. Apart from the per-entry catches inside DoGetGG, exceptions
        /// reach the caller.
        /// </summary>
        public static void GetGG(XmlDocument ggdoc,string sourcePath)
        {
            if (UpdateService.EdtionType.ToLower() == "fp_netclient")
            {

                UpdateProgress.Begin();
                UpdateProgress.SetMessage("正在下载公告，请稍候...");
                GetGGForFpClient();
                UpdateProgress.End();
                return;
            }

            DoGetGG(ggdoc, false, sourcePath);
            
        }

        /// <summary>
        /// Returns the first bulletin of the current calendar month that this installation has not
        /// read yet, or null. The yyyyMM string is split into a four-digit FBN and a two-digit FBY.
        /// The query has no ORDER BY, so "first" follows the database's row order.
        /// </summary>
        public static GGRecord GetFirstNewGG()
        {
            GGRecord newggrecord=null;
            bool fpclientflag = UpdateService.EdtionType.ToLower() == "fp_netclient";
            string yearmonstr=DateTime.Now.ToString("yyyyMM");
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            dataAdapt.SelectCommand = dbcommand;

            dbcommand.CommandText = "select BT,XH,FTPFWQWJM,XGGBZ";
            if (fpclientflag)
                dbcommand.CommandText += ",ReadFlag";
            dbcommand.CommandText += " from IEDP_GGInfos where  FBN='" + yearmonstr.Substring(0, 4) + "' and " +
                "FBY='" + yearmonstr.Substring(4) + "' and " + "BDSWJG_DM='" + SqlQuote(BDZGSWJGDM) + "'";
            
            DataSet ggds = new DataSet();
            try
            {
                // A failed query leaves the DataSet empty, which makes the result null.
                dbcommand.ExecuteNonQuery();
                dataAdapt.Fill(ggds);
            }
            catch
            {
      
            }
            connection.Close();
            DataRow retdr=null;
            if (ggds.Tables.Count>0)
            {
                foreach (DataRow dr in ggds.Tables[0].Rows)
                {
                    // The file is looked up where DoGetGG or GetGGForFpClient writes it:
                    // Bulletin\year\month\FTPFWQWJM.
                    string ggpath = Application.StartupPath + "\\..\\Bulletin\\" + yearmonstr.Substring(0, 4) + "\\" + yearmonstr.Substring(4) + "\\" + dr["FTPFWQWJM"].ToString();
                    if (fpclientflag)
                    {
                        // For network clients, bit FP_CLIENTNUMBER-1 of ReadFlag set means this
                        // client has read the bulletin. Client number 0, or a null flag on any row
                        // reached, ends the scan with no result.
                        if (UpdateService.FP_CLIENTNUMBER == 0 || dr["ReadFlag"]==DBNull.Value)//非网络版或者回叙有误，默认已读且不显示
                            break;
                        BitsString bts = new BitsString(dr["ReadFlag"].ToString());
                        // Rows already read by this client, or whose file is missing, are passed
                        // over. For example, client 3 tests bit 2.
                        if (bts[UpdateService.FP_CLIENTNUMBER - 1] || !File.Exists(ggpath))//文件不存在
                            continue;
                        else
                        {
                            retdr = dr;
                            break;
                        }
                    }
                    else
                    {
                        
                        // Other editions use XGGBZ, where 'Y' (set on insert) means unread, and
                        // they also require the file to exist.
                        if (File.Exists(ggpath) && dr["XGGBZ"].ToString() == "Y")
                        {
                            retdr = dr;
                            break;
                        }
                    }
                }
                // The year and month come from the current date; they equal the row's FBN and FBY
                // because of the query filter.
                if (retdr!=null)
                    newggrecord=new GGRecord(retdr["BT"].ToString(),retdr["XH"].ToString(),yearmonstr.Substring(0, 4),yearmonstr.Substring(4),retdr["FTPFWQWJM"].ToString());
            }
            return newggrecord;

        }

        /// <summary>
        /// Lists every bulletin of the office, sorted by FBN and then FBY in descending order. A
        /// failed query gives an empty list.
        /// </summary>
        public static List<GGRecord> GetGGFromDB()
        {
            List<GGRecord> rtGG = new List<GGRecord>();

            dbcommand.CommandText = "select BT,XH,FBN,FBY,FTPFWQWJM from IEDP_GGInfos where BDSWJG_DM='" + SqlQuote(BDZGSWJGDM) + "' order by FBN desc,FBY desc";
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            dataAdapt.SelectCommand = dbcommand;

            DataSet ggds = new DataSet();
            try
            {
                dbcommand.ExecuteNonQuery();
                dataAdapt.Fill(ggds);
            }
            catch
            {
            }
            connection.Close();

            
            if (ggds.Tables.Count > 0)
            {
                foreach (DataRow dr in ggds.Tables[0].Rows)
                {
                    rtGG.Add(new GGRecord(dr["BT"].ToString(), dr["XH"].ToString(), dr["FBN"].ToString(),dr["FBY"].ToString() ,dr["FTPFWQWJM"].ToString()));
                }
            }
            
            

            return rtGG;

        }

        /// <summary>
        /// Marks one bulletin as read. A network client sets only its own bit in the Base64
        /// ReadFlag, leaving other clients' bits as they were; other editions set XGGBZ to 'N'.
        /// Client number 0 or a null ReadFlag leaves the row unchanged.
        /// </summary>
        public static void UpdateGgreadState(GGRecord gg)
        {
            string sql= string.Empty;
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            if (UpdateService.EdtionType.ToLower() == "fp_netclient")
            {
                //get old flag and update
                if(UpdateService.FP_CLIENTNUMBER==0)
                    return ;//非网络客户端不设置已读状态

                dbcommand.CommandText = "select ReadFlag from IEDP_GGInfos where XH='" + SqlQuote(gg.XH) + "' and FBN='" +
                    SqlQuote(gg.YEARSTRING) + "' and BDSWJG_DM='" + SqlQuote(BDZGSWJGDM) + "' and FBY='" + SqlQuote(gg.MONTHSTRING) +
                    "' and XH='" + SqlQuote(gg.XH) + "'";
                object retobj=dbcommand.ExecuteScalar();
                if (retobj==DBNull.Value)
                    return;
                BitsString bts=new BitsString(retobj.ToString());
                // For example, client 3 sets bit 2, which is value 0x04 in the first byte of the
                // flag.
                bts[UpdateService.FP_CLIENTNUMBER - 1] = true;
                sql= "update IEDP_GGInfos set ReadFlag='"+bts.ToString()+"'";
            }

            else
            {
                sql = "update IEDP_GGInfos set XGGBZ='N'";
            }

            // The update runs in a transaction that is committed on success and rolled back on
            // failure; no error is reported to the caller.
            IDbTransaction trans = connection.BeginTransaction();
             dbcommand.CommandText = sql+" where FBN='" + SqlQuote(gg.YEARSTRING) + "' and FBY='" + SqlQuote(gg.MONTHSTRING) +
                    "' and BDSWJG_DM='" + SqlQuote(BDZGSWJGDM) +"' and XH='"+SqlQuote(gg.XH)+"'";
             dbcommand.Transaction = trans;
                try
                {
                    dbcommand.ExecuteNonQuery();
                    trans.Commit();
                }

                catch
                {
                    trans.Rollback();
                }
            connection.Close();

        }
    }
    /// <summary>
    /// Holds one bulletin's values, read-only after construction. BT, XH and WJM carry the BT, XH
    /// and FTPFWQWJM columns. YEARSTRING and MONTHSTRING carry FBN and FBY, which together with WJM
    /// locate the file under Bulletin.
    /// </summary>
    public class GGRecord
    {
        string bt;
        string xh;
        string yearstr;
        string monthstr;
        string wjm;
        public GGRecord(string bt, string xh, string yearstr, string monthstr, string wjm)
        {
            this.bt = bt;
            this.xh = xh;
            this.yearstr = yearstr;
            this.monthstr = monthstr;
            this.wjm = wjm;
        }

        public string BT
        {
            get { return bt; }
        }

        public string XH
        {
            get { return xh; }
        }
        public string YEARSTRING
        {
            get { return yearstr; }
        }
        public string MONTHSTRING
        {
            get { return monthstr; }
        }
        public string WJM
        {
            get { return wjm; }
        }
    }

    /// <summary>
    /// Bit set kept in three synchronized forms: the byte array, a BitArray and the Base64 text of
    /// the bytes, so it can be stored in a text column such as ReadFlag. Bit i is bit i mod 8 of
    /// byte i/8, counting from the least significant bit, as BitArray numbers them.
    /// </summary>
    class BitsString
    {

        System.Collections.BitArray _bitarray;
        byte[] bytes;
        string base64string;

        public BitsString(byte[] bytes)
        {
            this.bytes = bytes;
            _bitarray = new System.Collections.BitArray(bytes);
            base64string = Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Text that is not valid Base64 makes Convert.FromBase64String throw FormatException.
        /// </summary>
        public BitsString(string valuesString)
        {
            this.base64string = valuesString;
            bytes=Convert.FromBase64String(base64string);
            _bitarray = new System.Collections.BitArray(bytes);
        }
        public override string ToString()
        {
            return base64string;
        }

        public bool this[int index]
        {
            get
            {
                return _bitarray[index];
            }
            // Only a changed bit rewrites the bytes and recomputes the Base64 text. For example,
            // setting index 9 on all-zero bytes turns byte 1 into 0x02.
            set
            {
                if (_bitarray[index] != value)
                {
                    _bitarray[index] = value; _bitarray.CopyTo(bytes, 0);
                    base64string = Convert.ToBase64String(bytes);
                }

                
            }
        }

    };




}
