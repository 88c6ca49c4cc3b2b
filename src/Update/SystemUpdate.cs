/*
 * Fetches an update manifest XML from a URL and works out which entries need downloading. Download
 * returns two DataSets: the freshly fetched remote manifest and the local one. On first run it
 * builds the local manifest from a copy of the remote one, with the "name" and "file" columns
 * dropped. ContrastXML then keeps each remote row whose "value" has no local match or whose "time"
 * is later than the local one. DownFiles does every fetch and records the outcome in iserror.
 * Failures show a coded message box and are swallowed, so callers receive null or partial results
 * instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace Update
{
    /// <summary>
    /// 自动升级
    /// </summary>
    public class SystemUpdate
    {

        /// <summary>
        /// Set by DownFiles: false after a successful download, true after a failed one, so it
        /// reflects only the most recent call.
        /// </summary>
        public Boolean iserror = false;

        /// <summary>
        /// 下载升级配置文件
        /// </summary>
        /// <param name="URL">文件所在服务器位置</param>
        /// <param name="cachePath">升级文件缓存位置</param>
        /// <param name="remoteXmlPath">远程升级文件保存位置</param>
        /// <param name="localXmlPath">本地升级文件保存位置</param>
        /// <returns></returns>
        public object[] Download(string URL, string cachePath, string remoteXmlPath, string localXmlPath)
        {
            // Slot 0 holds the remote manifest and slot 1 the local one; both stay null if
            // anything below throws.
            object[] value = new object[2];
            try
            {
                #region xml文件读取
                if (!File.Exists(localXmlPath.ToString()))
                {
                    // On first run the caller's remoteXmlPath is replaced, and the second download
                    // below also uses this cache path.
                    remoteXmlPath = cachePath.ToString() + "\\SystemUpdate.xml";
                    DataSet ds = new DataSet();
                    DownFiles(URL.ToString(), remoteXmlPath);
                    ds.ReadXml(remoteXmlPath);//读取xml文件
                    File.Delete(remoteXmlPath);
                    // Remove throws if either column is absent, which lands in the @604 handler
                    // without a local manifest being written.
                    ds.Tables[0].Columns.Remove("name");
                    ds.Tables[0].Columns.Remove("file");
                    ds.WriteXml(localXmlPath);//将截取后的xml保存为本地升级文件
                }
                DownFiles(URL.ToString(), remoteXmlPath);
                DataSet ds1 = new DataSet();
                DataSet ds2 = new DataSet();
                ds1.ReadXml(remoteXmlPath);
                ds2.ReadXml(localXmlPath);
                value[0] = ds1;
                value[1] = ds2;
                #endregion
            }
            catch (Exception)
            {
                MessageBox.Show("错误代码 @604");
            }
            return value;
        }

        /// <summary>
        /// 对比xml取出要下载的文件信息
        /// </summary>
        /// <param name="downxml"></param>
        /// <param name="updatexml"></param>
        /// <returns></returns>
        public DataSet ContrastXML(DataSet downxml, DataSet updatexml)
        {
            DataSet newDs = new DataSet();
            try
            {
                DataRow[] drs = null;
                // Clone copies only the schema, so remote ItemArray values can be added as rows
                // directly.
                newDs.Tables.Add(downxml.Tables[0].Clone());//复制表头
                
                DateTime dt1;
                DateTime dt2;

                string value = "";
                //循环服务器xml文件并对比本地xml 获取最新要下载的文件列表
                for (int i = 0; i < downxml.Tables[0].Rows.Count; i++)
                {
                    // Only the remote value has CR, LF and tab removed before matching; local
                    // values are compared as stored.
                    value = downxml.Tables[0].Rows[i]["value"].ToString().Replace("\r", "").Replace("\n", "").Replace("\t", "");//将对比路径取出
                    // Doubling single quotes escapes the filter literal, so a'b becomes
                    // value='a''b'.
                    drs = updatexml.Tables[0].Select("value='" + value.Replace("'", "''") + "'");//查询相同文件取出
                    if (drs == null || drs.Length == 0)//判断是否为新文件
                    {
                        newDs.Tables[0].Rows.Add(downxml.Tables[0].Rows[i].ItemArray);  //将新文件信息存储到取回的新表中
                    }
                    else
                    {
                        // Only the first matching local row is compared; equal or earlier remote
                        // times skip the file.
                        dt1 = DateTime.Parse(drs[0]["time"].ToString());//本地文件时间
                        dt2 = DateTime.Parse(downxml.Tables[0].Rows[i]["time"].ToString());//远程文件时间
                        if (dt2 > dt1)//判断是否为最新文件
                        {
                            newDs.Tables[0].Rows.Add(downxml.Tables[0].Rows[i].ItemArray); //将最新文件信息存储到取回的新表中
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rows gathered before the failure are still returned.
                MessageBox.Show("错误代码 @605");
            }
            return newDs;
        }

        /// <summary>
        /// 下载升级文件
        /// </summary>
        /// <param name="URL">远程文件URL</param>
        /// <param name="downURL">本地升级文件存放URL</param>
        public void DownFiles(string URL, string downURL)
        {
            WebClient w = new WebClient();
            try
            {
                // The created request is discarded; this only surfaces URL format errors, and the
                // download is attempted anyway.
                WebRequest.Create(URL);
            }
            catch
            {
                MessageBox.Show("错误代码 @602");
            }

            try
            {
                w.DownloadFile(URL, downURL);//下载并保存到本地
                iserror = false;
            }
            catch
            {
                // Removes any partial file left at the target path.
                File.Delete(downURL);
                iserror = true;
                MessageBox.Show("错误代码 @700");
            }

        }

    }

}
